/*
 * Wraps one PlayerPrefs key per instance as an int or a string property. Only the string wrapper
 * calls its onchange delegate, which it does after the new value is stored, so changing an int
 * never notifies anyone.
 */
using UnityEngine;
using System;

public class PlayerPreference
{
    string key;

    public PlayerPreference(string key)
    {
        this.key = key;
    }

    public int val
    {
        get { return PlayerPrefs.GetInt(key); }
        set { PlayerPrefs.SetInt(key, value); }
    }
}

public class PlayerPreferenceString
{
    string key;
    public Action<string> onchange;

    public PlayerPreferenceString(string key)
    {
        this.key = key;
    }

    public string val
    {
        get { return PlayerPrefs.GetString(key); }
        set
        {
            PlayerPrefs.SetString(key, value);
            if (onchange != null) onchange(value);
        }
    }
}
