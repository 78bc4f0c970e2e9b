/*
 * Packs a version counter, the levels string and the easter-2016 levels string into one cloud
 * payload, and unpacks it again. length and fill both rebuild the same text through stringToSave,
 * so the byte count given by length matches what fill writes if nothing changes between the two
 * calls. sync parses incoming text and overwrites the local strings only when the cloud counter is
 * higher. After an overwrite it makes GamePrefs reload. register_onchange lets a caller hear edits
 * to either string.
 */
using UnityEngine;
using System;
using System.Text;

public class BlobPrefs : Prefs
{

    public PlayerPreference blobCollected;

    public PlayerPreference score5000;
    public PlayerPreference score10000;
    public PlayerPreference score15000;

    public PlayerPreferenceString levelseaster2016;
    public PlayerPreference lastMaxLevelseaster2016;
	public static BlobPrefs BlobInstance
	{
		get { return (BlobPrefs)Instance; }
	}

    /// <summary>
    /// Format is counter, newline, levels, "#####", easter levels; for example counter 3, levels
    /// "a\nb" and easter "x" give "3\na\nb#####x".
    /// </summary>
    string stringToSave
    {
        get
		{
            return CounterCloudVersion.val + "\n" + levels.val + "#####" + levelseaster2016.val;
		}
    }

    public override int length()
    {
        return GetBytes(stringToSave).Length;
    }
    
    public override void fill(byte[] b, int index)
    {
        string s = stringToSave;
        Debug.Log("to cloud : " + s);
        byte[] q = GetBytes(s);
        // Copies byte by byte from index on, so b must hold at least index plus length() bytes.
        foreach (byte bb in q) b[index++] = bb;
    }
    public override void sync(byte[] data, int index, int dataLength, Cloud.DataVersion exVersion)
    {
        if (data == null) return;
        string s = GetString(data, index, dataLength);
        Debug.Log("from cloud : " + s);

        string[] parts = s.Split(new string[]{ "#####" }, StringSplitOptions.None);
        
        string[] lines = parts[0].Split("\n".ToCharArray());
        int cloudVersion = 0;
        // The first line must be the integer counter; if it does not parse, nothing is changed.
        if(!int.TryParse(lines[0], out cloudVersion)) return;
		
        // Equal or older cloud data is ignored, so local progress is never overwritten by a stale
        // copy.
        if (cloudVersion > getCounterCloudVersion())
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < lines.Length; i++)
            {
                // Empty lines are dropped, so "3\na\n\nb" still yields levels "a\nb".
                if(lines[i] != string.Empty)
                {
                    if (sb.Length > 0) sb.Append("\n");
                    sb.Append(lines[i]);
                }
            }
            levels.val = sb.ToString();
            Debug.Log("sb.ToString() = " + sb.ToString());
            // Older payloads with no separator leave the easter string untouched.
            if(parts.Length > 1)
            {
                levelseaster2016.val = parts[1];
                Debug.Log("parts[1]= " + parts[1]);
            }
            CounterCloudVersion.val = cloudVersion;
            // reload
            GamePrefs.Instance.loadLevelsPref();
		}
	}

    public override void register_onchange(Action onchange)
    {
        // The string each pref passes is discarded; a change to either one fires the same
        // callback.
        this.levels.onchange += (s =>
        {
            onchange.Invoke();
        });
        this.levelseaster2016.onchange += (s =>
        {
            onchange.Invoke();
        });
    }
}
