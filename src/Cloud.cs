using UnityEngine;

/// <summary>
/// Takes in the player's cloud save at start and saves again on each change of the prefs.
/// </summary>
public class Cloud : MonoBehaviour
{
    public enum DataVersion
    {
        V1,
    }

    void Awake()
    {
        byte[] data = CloudSave.Read();
        Prefs.Instance.sync(data, 0, data == null ? 0 : data.Length, DataVersion.V1);
        Prefs.Instance.register_onchange(save);
    }

    void save()
    {
        Prefs.Instance.CounterCloudVersion.val++;
        byte[] b = new byte[Prefs.Instance.length()];
        Prefs.Instance.fill(b, 0);
        CloudSave.Write(b);
    }
}
