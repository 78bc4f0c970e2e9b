using UnityEngine;
using System;
using System.Reflection;
using System.Text;

public class Prefs : MonoBehaviour
{
    public static Prefs Instance;

    public PlayerPreference CounterCloudVersion;
    public PlayerPreferenceString levels;

    /// <summary>
    /// Gives each pref field, the subclass's too, a pref keyed by the field's name.
    /// </summary>
    public Prefs()
    {
        foreach (FieldInfo f in GetType().GetFields())
        {
            if (f.FieldType == typeof(PlayerPreference) || f.FieldType == typeof(PlayerPreferenceString))
                f.SetValue(this, Activator.CreateInstance(f.FieldType, f.Name));
        }
        Instance = this;
    }

    public int getCounterCloudVersion()
    {
        return CounterCloudVersion.val;
    }

    protected byte[] GetBytes(string s)
    {
        return Encoding.UTF8.GetBytes(s);
    }

    protected string GetString(byte[] b, int index, int count)
    {
        return Encoding.UTF8.GetString(b, index, count);
    }

    // A game with nothing in the cloud keeps these.
    public virtual int length()
    {
        return 0;
    }

    public virtual void fill(byte[] b, int index)
    {
    }

    public virtual void sync(byte[] data, int index, int dataLength, Cloud.DataVersion exVersion)
    {
    }

    public virtual void register_onchange(Action onchange)
    {
    }
}
