// GameManager's tables and language, and every scene of the start's list (but the stage) loads and plays.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

[Collection("server")]
public class SceneTests
{
    readonly ServerFixture server;

    public SceneTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// ResetEngine clears the engine so that GameManager's Awake runs again; a saved nation is
    /// stored in PlayerPrefs before the load so that Awake can read it.
    /// </summary>
    static GameManager Intro(SystemLanguage device, string savedNation = null)
    {
        GamePlayer.ResetEngine();
        Application.systemLanguage = device;
        if (savedNation != null) PlayerPrefs.SetString("nation", savedNation);
        ScenePlayer.Load("Intro(Game)");
        return GameManager.gameManager;
    }

    // GameScreensTests walks every device language; here the tables and the two ways the language is chosen.
    [Fact]
    public void AwakeLoadsBothTablesAndChoosesTheLanguage()
    {
        GameManager gm = Intro(SystemLanguage.ChineseSimplified);
        // A Simplified Chinese device is given the zh_TW column.
        Assert.Equal("zh_TW", (string)gm.nation);
        // Lower bounds on the row counts, so adding rows keeps the test passing.
        Assert.True(gm.menu.Count >= 217 && gm.data.Count >= 78);
        foreach (var row in gm.menu.Concat(gm.data))
            foreach (string column in new[] { "ko", "en", "jp", "zh_TW" })
                Assert.NotEqual("", row[column].ToString());
        // A saved nation wins over the device language.
        Assert.Equal("jp", (string)Intro(SystemLanguage.Korean, "jp").nation);
    }

    /// <summary>
    /// One case for each scene in Scenes.Table except Stage.
    /// </summary>
    public static IEnumerable<object[]> SceneNames => Scenes.Table.Where(s => s.Item1 != "Stage").Select(s => new object[] { s.Item1 });

    [Theory]
    [MemberData(nameof(SceneNames))]
    public void SceneLoadsFromTheStartsListAndPlaysItsFirstFrames(string scene)
    {
        GamePlayer.New(server);
        ScenePlayer.Load(scene);
        Assert.Equal(scene, ScenePlayer.ActiveSceneName);
        ScenePlayer.Frames(30);
        // The scene must still be active after 30 frames, with no scene change and no exceptions.
        Assert.Equal(scene, ScenePlayer.ActiveSceneName);
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
