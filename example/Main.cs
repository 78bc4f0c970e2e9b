// The start: plays the engine's part for the Blob game. Given a level line, the player wins it.
using System;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        new GameObject().AddComponent<GameTypeManager>()._skintype = GameTypeManager.GameSkinType.BlobPartyEaster2016;
        new GameObject().AddComponent<BlobPrefs>();
        new GameObject().AddComponent<Cloud>();
        Console.WriteLine("IsBlobPartyEaster2016: " + GameTypeManager.Instance.IsBlobPartyEaster2016);
        Console.WriteLine("levels: " + string.Join(", ", GamePrefs.Instance.levels));
        if (args.Length > 0)
        {
            PlayerPreferenceString levels = BlobPrefs.BlobInstance.levels;
            levels.val = levels.val == "" ? args[0] : levels.val + "\n" + args[0];
        }
    }
}
