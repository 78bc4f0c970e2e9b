using System;

public class GamePrefs
{
    public static GamePrefs Instance = new GamePrefs();

    public string[] levels = {};

    /// <summary>
    /// One level a non-empty line of the levels pref.
    /// </summary>
    public void loadLevelsPref()
    {
        levels = Prefs.Instance.levels.val.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
