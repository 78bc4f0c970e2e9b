/*
 * Runs xUnit checks on the prefs sync, the cloud save round trip, the Fruity prefs instance and
 * GameTypeManager, all against the stubbed engine. Each test first sets the counter or prefs it
 * reads, because values left by other tests stay in the static PlayerPrefs.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

// One class, since the tests share the engine's static scene and PlayerPrefs.
public class GameTests
{
    /// <summary>
    /// Passes the whole UTF-8 string from index 0 at its full byte length, the same way Cloud.Awake
    /// passes the file's bytes.
    /// </summary>
    static void Sync(Prefs p, string s)
    {
        byte[] b = Encoding.UTF8.GetBytes(s);
        p.sync(b, 0, b.Length, Cloud.DataVersion.V1);
    }

    [Fact]
    public void SyncTakesOnlyAGreaterCounter()
    {
        BlobPrefs p = new GameObject().AddComponent<BlobPrefs>();
        p.CounterCloudVersion.val = 3;
        p.levels.val = "old";
        p.levelseaster2016.val = "E";
        // The test expects both a counter equal to the stored 3 and a non-numeric counter to leave
        // levels and the counter unchanged.
        Sync(p, "3\nA#####F");
        Sync(p, "x\nA#####F");
        Assert.Equal("old", p.levels.val);
        Assert.Equal(3, p.getCounterCloudVersion());
        // The counter 4 is greater than 3, so the data is expected to be taken with its empty line
        // dropped, while the easter levels, which this data lacks, stay E.
        Sync(p, "4\nA\n\nB");
        Assert.Equal("A\nB", p.levels.val);
        Assert.Equal(4, p.getCounterCloudVersion());
        Assert.Equal(new[] { "A", "B" }, GamePrefs.Instance.levels);
        Assert.Equal("E", p.levelseaster2016.val);
    }

    [Fact]
    public void CloudLoadsTheSaveAndSavesEachChange()
    {
        BlobPrefs p = new GameObject().AddComponent<BlobPrefs>();
        p.CounterCloudVersion.val = 0;
        File.WriteAllText("cloud.sav", "4\nA#####E");
        // The file's counter 4 is greater than the 0 set above, so Awake is expected to load A,
        // and the change below should save counter 5.
        new GameObject().AddComponent<Cloud>();
        Assert.Equal("A", p.levels.val);
        p.levelseaster2016.val = "F";
        Assert.Equal("5\nA#####F", File.ReadAllText("cloud.sav"));
    }

    [Fact]
    public void FruityInstanceIsTheNewestPrefs()
    {
        FruityPrefs f = new GameObject().AddComponent<FruityPrefs>();
        Assert.Same(f, FruityPrefs.FruityInstance);
        // A FruityPrefs is now the newest Prefs, so reading BlobInstance is expected to fail the
        // cast.
        Assert.Throws<InvalidCastException>(() => BlobPrefs.BlobInstance);
        f.combo6.val = 7;
        // The Prefs constructor names each pref's key after its field.
        Assert.Equal(7, PlayerPrefs.GetInt("combo6"));
    }

    [Fact]
    public void OneManagerStaysAndAParentedOneIsNotKeptOnLoad()
    {
        GameObject parented = new GameObject();
        parented.transform.parent = new GameObject().transform;
        GameTypeManager first = parented.AddComponent<GameTypeManager>();
        GameTypeManager second = new GameObject().AddComponent<GameTypeManager>();
        Assert.Same(first, GameTypeManager.Instance);
        Assert.DoesNotContain(first, UnityEngine.Object.keptOnLoad);
        Assert.DoesNotContain(second, UnityEngine.Object.keptOnLoad);
        first._skintype = GameTypeManager.GameSkinType.BlobPartyEaster2016;
        // The test expects second to read first's settings, and a Link engine type should turn the
        // Easter check false even when the Easter skin is set.
        Assert.True(second.IsBlobPartyEaster2016);
        first._type = GameTypeManager.GameEngineType.Link;
        Assert.False(second.IsBlobPartyEaster2016);
    }
}
