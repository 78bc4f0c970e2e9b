/*
 * Holds the fruit skin's combo and score achievement prefs and exposes the shared Prefs instance
 * as this type; the cast throws if that instance is another Prefs subclass.
 */
using UnityEngine;

public class FruityPrefs : Prefs
{
    public PlayerPreference combo6;
    public PlayerPreference combo10;
    public PlayerPreference combo15;
    public PlayerPreference combo20;

    public PlayerPreference score10000;
    public PlayerPreference score50000;
    public PlayerPreference score100000;
    
    public static FruityPrefs FruityInstance
    {
        get { return (FruityPrefs)Instance; }
    }
}
