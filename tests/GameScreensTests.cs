// GameManager's tables, language, loading tip and scene moves; the sign-up screen; the Server,
// GameDataTest and BackendUtilsTest screens (they show their results in the console, captured here).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BackEnd;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>Captures what the game writes to the console (Debug.Log) while it is open.</summary>
public sealed class LogCapture : IDisposable
{
    /// <summary>
    /// The console writer in place before capture, put back by Dispose.
    /// </summary>
    readonly TextWriter old = Console.Out;
    readonly StringWriter writer = new StringWriter();

    /// <summary>
    /// The synchronized wrapper lets callbacks on other threads write without corrupting the
    /// buffer.
    /// </summary>
    public LogCapture() { Console.SetOut(TextWriter.Synchronized(writer)); }

    public string Text { get { lock (writer) return writer.ToString(); } }

    /// <summary>
    /// Splitting on the text gives one more piece than there are non-overlapping occurrences. For
    /// example, "a x b x" split on "x" gives 3 pieces, so the count is 2.
    /// </summary>
    public int Count(string text) { return Text.Split(new[] { text }, StringSplitOptions.None).Length - 1; }

    /// <summary>Waits (callbacks log from another thread) until the console shows that text so many times; frames keep running.</summary>
    public bool WaitFor(string text, int times = 1)
    {
        // Tries at most 500 rounds of one frame plus 20 ms, about 10 s in all. The result reports
        // whether the count was reached.
        for (int i = 0; i < 500 && Count(text) < times; i++) { ScenePlayer.Frame(); Thread.Sleep(20); }
        return Count(text) >= times;
    }

    public void Dispose() { Console.SetOut(old); }
}

[Collection("server")]
public class GameScreensTests
{
    readonly ServerFixture server;

    public GameScreensTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// Yields null when the nickname entry is null. The Server-screen test relies on this before
    /// any nickname is made.
    /// </summary>
    static string Nickname()
    {
        return Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["nickname"]?.ToString();
    }

    [Fact]
    public void LoadingTipInThePlayersLanguageThenEveryMoveLoadsItsScene()
    {
        GamePlayer.New(server);
        // Set before the intro loads, so the GameManager picks its nation from the Japanese device
        // language.
        Application.systemLanguage = SystemLanguage.Japanese;
        ScenePlayer.Load("Intro(Game)");
        ScenePlayer.Frame();
        var gm = GameManager.gameManager;
        Assert.Equal("jp", (string)gm.nation);
        Assert.False(gm.loadingImage.activeSelf);
        UnityEngine.Random.InitState(1); // a draw that picks a tip (0 would keep the old text)
        gm.MoveLoadingMainScene();
        // The tip may be any of these six menu rows, read in the jp column.
        var tips = new[] { 196, 197, 198, 199, 200, 216 }.Select(i => gm.menu[i]["jp"].ToString());
        Assert.Contains(gm.tip.text, tips);
        Assert.True(gm.tip.gameObject.activeSelf && gm.loadingImage.activeSelf);
        // One frame finishes the load started by MoveLoadingMainScene.
        ScenePlayer.Frame();
        Assert.Equal("Main1", ScenePlayer.ActiveSceneName);
        // Each scene's own GameManager moves on to the next: by name, or by build index (5).
        var moves = new (Action<GameManager> move, string scene)[]
        {
            (g => g.MoveIntroScene(), "Intro(Game)"), (g => g.MoveScene1(), "Scene1"), (g => g.MoveScene1_2(), "Scene1_2"),
            (g => g.MoveMainScene(), "Main1"), (g => g.MoveStage1Scene(), "Stage"),
        };
        foreach (var move in moves)
        {
            // Reads GameManager.gameManager again on each pass, so each move runs on the manager
            // of the scene just loaded.
            move.move(GameManager.gameManager);
            ScenePlayer.Frame();
            Assert.Equal(move.scene, ScenePlayer.ActiveSceneName);
        }
    }

    [Fact]
    public void LanguageComesFromTheSavedNationElseTheDevice()
    {
        // Each case is device language, saved nation (null: none saved) and expected nation. All
        // three Chinese variants give zh_TW, Unknown falls back to en, and a saved nation wins
        // over the device.
        var cases = new[]
        {
            Tuple.Create(SystemLanguage.Korean, (string)null, "ko"),
            Tuple.Create(SystemLanguage.Japanese, (string)null, "jp"),
            Tuple.Create(SystemLanguage.Chinese, (string)null, "zh_TW"),
            Tuple.Create(SystemLanguage.ChineseSimplified, (string)null, "zh_TW"),
            Tuple.Create(SystemLanguage.ChineseTraditional, (string)null, "zh_TW"),
            Tuple.Create(SystemLanguage.Unknown, (string)null, "en"),
            Tuple.Create(SystemLanguage.Korean, "en", "en"),
        };
        foreach (var c in cases)
        {
            // Clears PlayerPrefs for each case, so a nation saved by one case cannot leak into the
            // next.
            GamePlayer.ResetEngine();
            Application.systemLanguage = c.Item1;
            if (c.Item2 != null) PlayerPrefs.SetString("nation", c.Item2);
            ScenePlayer.Load("Intro(Game)");
            Assert.Equal(c.Item3, (string)GameManager.gameManager.nation);
            // When no nation was saved, loading the intro must not write one.
            Assert.False(c.Item2 == null && PlayerPrefs.HasKey("nation"));
        }
    }

    static SignUpScript SignUpScreen()
    {
        GamePlayer.ResetEngine();
        ScenePlayer.Load("SignUp");
        ScenePlayer.Frame();
        return ScenePlayer.Get<SignUpScript>();
    }

    [Fact]
    public void SignUpWithANewIdStoresTheTokensAndAsksForTheNicknameScene()
    {
        var screen = SignUpScreen();
        // Also drops the SDK tokens that ResetEngine kept, so the token checks below can only pass
        // on tokens written by this sign-up.
        PlayerPrefs.DeleteAll();
        string id = ServerFixture.NewId("signup");
        screen.customid.text = id;
        screen.custompw.text = "pw";
        using (var log = new LogCapture())
        {
            screen.SignUp();
            ScenePlayer.Frame();
            // No scene of that name is in the build: the player logs the error and stays.
            Assert.Contains("Scene 'ChatTest-nickname' couldn't be loaded", log.Text);
            Assert.Contains("signup success", log.Text);
        }
        Assert.Equal("SignUp", ScenePlayer.ActiveSceneName);
        Assert.NotEqual("", PlayerPrefs.GetString("access_token"));
        Assert.NotEqual("", PlayerPrefs.GetString("refresh_token"));
        // The SDK's session now belongs to the new account.
        Assert.Equal(server.Server.GamerInDate(id), Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["inDate"].ToString());
        Assert.False(ScenePlayer.Get<ModalPanel>().modalPanelObject.activeSelf);
    }

    [Fact]
    public void ATakenIdShowsThePopupAndItsButtonClosesIt()
    {
        // The id is registered on the server first, so the screen's sign-up is refused.
        string id = server.NewPlayer("taken");
        var screen = SignUpScreen();
        var panel = ScenePlayer.Get<ModalPanel>();
        screen.customid.text = id;
        screen.custompw.text = "other";
        screen.SignUp();
        screen.SignUp(); // a second try does not stack a second close handler
        ScenePlayer.Frame();
        Assert.Equal("SignUp", ScenePlayer.ActiveSceneName);
        Assert.True(panel.modalPanelObject.activeSelf);
        Assert.True(panel.button.gameObject.activeSelf);
        // Exactly one close handler after two tries.
        Assert.Equal(1, panel.button.onClick.GetListenerCount());
        panel.button.onClick.Invoke();
        Assert.False(panel.modalPanelObject.activeSelf);
    }

    [Fact]
    public void ServerScreenSignsUpLogsInNamesSeedsReadsAndLogsOut()
    {
        GamePlayer.ResetEngine();
        string id = ServerFixture.NewId("screen");
        ScenePlayer.Load("Server");
        var screen = ScenePlayer.Get<Server>();
        screen.id2 = screen.id3 = id;
        using (var log = new LogCapture())
        {
            ScenePlayer.Frame();
            string time = log.Text.Split('\n')[0].Trim();
            // The first console line after one frame is a time, which must lie within a minute
            // either side of the server clock once converted to UTC.
            Assert.InRange(DateTime.Parse(time).ToUniversalTime(), server.Server.Clock().AddMinutes(-1), server.Server.Clock().AddMinutes(1));

            screen.CustomSignUp();
            Assert.NotNull(server.Server.GamerInDate(id));
            screen.CustomLogin();
            // The last line logged by the login is its status code, 200.
            Assert.EndsWith("\n200", log.Text.TrimEnd());
            Assert.Null(Nickname());
            screen.ACreateNickname();
            // The nickname is created through a callback, so the test polls for up to 10 s until
            // it reads "dddd".
            Assert.True(SpinWait.SpinUntil(() => Nickname() == "dddd", 10000));
            screen.GetUserNickname();
            Assert.Contains("NickName is NOT null which is dddd", log.Text);

            string me = server.Server.GamerInDate(id);
            screen.GameInfoInsert();
            screen.GameInfoInsert2();
            // Each insert wrote one seeded row per table. The checks read the server's stored
            // columns directly.
            var item = server.Server.Rows("item", me)[0]["columns"];
            Assert.Equal("1", item["character"]["King's_knight"].ToString());
            Assert.Equal("0", item["potion"]["blue_potion"].ToString());
            Assert.Equal("1", server.Server.Rows("character", me)[0]["columns"]["character_Level"]["King's_knight_Level"].ToString());
            Assert.Equal("0", server.Server.Rows("Public_Info", me)[0]["columns"]["current_character"].ToString());
            Assert.Equal("0", server.Server.Rows("Statistic", me)[0]["columns"]["Random_Hidden"].ToString());

            // The update names a fixed inDate that is none of this player's rows: nothing changes.
            screen.GameInfoUpdate();
            Assert.Contains("row not found", log.Text);
            Assert.False(server.Server.Rows("item", me)[0]["columns"].ContainsKey("mapss"));
            string before = log.Text;
            screen.CheckKeY();
            screen.GetPrivateTable();
            // Holds only what CheckKeY and GetPrivateTable logged. Among those lines exactly two
            // read "0".
            string shown = log.Text.Substring(before.Length);
            Assert.Contains("있씁돠", shown);
            Assert.Equal(new[] { "0", "0" }, shown.Split('\n').Select(l => l.Trim()).Where(l => l == "0"));

            screen.Logout();
            // After logout the SDK's user-info call answers 401.
            Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());

            screen.CustomLogin();
            // Logging in again brings back the nickname made earlier.
            Assert.Equal("dddd", Nickname());
            // The callback form hands the new tokens to the callback, which only logs them: the server has
            // replaced the session, so the screen's own session is gone.
            screen.ARefreshTheBackendToken();
            // The count covers everything captured since the capture opened, not only this call's
            // output.
            Assert.True(log.WaitFor("StatusCode : 201", 2));
            Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());
        }
    }

    [Fact]
    public void GameDataTestScreenLogsInThenWritesReadsAndSavesCharts()
    {
        GamePlayer.ResetEngine();
        // The screen reads the first chart listed: this test's is the only one while it runs.
        var charts = server.Server.Data("charts");
        // Removes every existing chart by defining it as null. The originals, kept in charts, are
        // put back at the end.
        foreach (string name in charts.Keys) server.Server.Define("charts", name, null);
        server.Server.Define("charts", "G5_weapons", new { version = 1, fileId = "g5-weapons-file", rows = new[] { new { itemName = "sword", price = 100 } } });
        ScenePlayer.Load("GameDataTest");
        var screen = ScenePlayer.Get<GameDataTest>();
        using (var log = new LogCapture())
        {
            ScenePlayer.Frame();
            // The screen's start logs in as "customid", and the SDK session must be that
            // account's.
            string me = server.Server.GamerInDate("customid");
            Assert.Equal(me, Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["inDate"].ToString());
            Assert.Contains("NickName is NOT null which is customid", log.Text);

            screen.GameInfoInsert();
            // The player's last public_table row is the one just inserted, with score 200 and dic2
            // 4.
            var row = server.Server.Rows("public_table", me).Cast<LitJson.JsonData>().Last();
            Assert.Equal("200", row["columns"]["score"].ToString());
            Assert.Equal("4", row["columns"]["dic_num"]["dic2"].ToString());
            screen.GameInfoUpdate();
            // The update changes that last row's score to 8.
            Assert.Equal("8", server.Server.Rows("public_table", me).Cast<LitJson.JsonData>().Last()["columns"]["score"].ToString());
            screen.GetContentsByIndate();
            screen.GameInfoDelete();
            // The delete removes that row, matched by its inDate.
            Assert.DoesNotContain(server.Server.Rows("public_table", me).Cast<LitJson.JsonData>(), r => r["inDate"].ToString() == row["inDate"].ToString());

            // Private-table count before the callback calls. The async insert adds one row, the
            // update sets Level to 1001, and the async delete brings the count back.
            int privateRows = server.Server.Rows("private_table", me).Count;
            screen.AGameInfoInsert();
            Assert.True(log.WaitFor("insert : "));
            Assert.True(SpinWait.SpinUntil(() => server.Server.Rows("private_table", me).Count == privateRows + 1, 10000));
            screen.AGameInfoUpdate();
            Assert.True(SpinWait.SpinUntil(() => server.Server.Rows("private_table", me).Cast<LitJson.JsonData>()
                .Any(r => r["columns"].ContainsKey("Level") && r["columns"]["Level"].ToString() == "1001"), 10000));
            screen.AGetContentsByIndate();
            screen.AGameInfoDelete();
            Assert.True(SpinWait.SpinUntil(() => server.Server.Rows("private_table", me).Count == privateRows, 10000));

            screen.GetTableList();
            Assert.Contains("private_table", log.Text);
            screen.GET_PUBLIC_LIST();
            screen.GET_PRIVATE_LIST();
            screen.GetPublicContentsByGamerIndate();
            // Looking up the nickname "customid2" finds no member and logs so.
            Assert.Contains("there is NO member whoes nickname is customid2", log.Text);

            int logs = server.Server.Logs("log_name").Count;
            screen.InsertLog();
            screen.AInsertLog();
            Assert.True(SpinWait.SpinUntil(() => server.Server.Logs("log_name").Count == logs + 2, 10000));
            // The sync insert ends before the async one is sent, so index logs is its entry.
            Assert.Equal("151111352520", server.Server.Logs("log_name")[logs]["data"]["Exp"].ToString());

            screen.GetChartList();
            Assert.Contains("chartuuid g5-weapons-file", log.Text);
            screen.GetChartOne();
            Assert.Contains("sword", log.Text);
            screen.GetChartAndSave();
            // GetChartAndSave stores the chart's rows in PlayerPrefs under the chart's name.
            Assert.Contains("sword", PlayerPrefs.GetString("G5_weapons"));
            PlayerPrefs.DeleteKey("G5_weapons");
            screen.AGetChartSave();
            // The key is deleted first, so finding "sword" again proves the async save wrote it.
            // The marker must appear twice in all captured output.
            Assert.True(log.WaitFor("-----------------PlayerPrefsChartOne-----------------", 2));
            Assert.Contains("sword", PlayerPrefs.GetString("G5_weapons"));
        }
        server.Server.Define("charts", "G5_weapons", null);
        // Puts back every chart removed at the start.
        foreach (string name in charts.Keys) server.Server.Define("charts", name, charts[name]);
    }

    [Fact]
    public void UtilsScreenShowsServerTimeStatusAndLatestVersion()
    {
        GamePlayer.ResetEngine();
        server.NewPlayer();
        ScenePlayer.Load("BackendUtilsTest");
        var screen = ScenePlayer.Get<BackendUtilsTest>();
        using (var log = new LogCapture())
        {
            ScenePlayer.Frame();
            // Start logs the session out.
            Assert.False(Backend.BMember.GetUserInfo().IsSuccess());
            screen.GetServerTime();
            screen.AGetServerTime();
            // Both the sync and the callback server-time calls log a utcTime.
            Assert.True(log.WaitFor("utcTime", 2));
            try
            {
                foreach (var s in new[] { Tuple.Create(0, "온라인"), Tuple.Create(1, "오프라인"), Tuple.Create(2, "점검") })
                {
                    server.Server.SetSetting("serverStatus", s.Item1);
                    screen.GetServerStatus();
                    // Each status value 0, 1 and 2 makes the call log its own text last.
                    Assert.EndsWith(s.Item2, log.Text.TrimEnd());
                }
                screen.AGetServerStatus();
                // The status is still 2, so the callback form logs the same text a second time.
                Assert.True(log.WaitFor("점검", 2));
                server.Server.SetSetting("version", "2.3.4");
                screen.GetLatestVersion();
                // With versionType 1, the value the finally block restores, the version is
                // followed by the first update text.
                Assert.EndsWith("2.3.4선택 업데이트", log.Text.TrimEnd());
                server.Server.SetSetting("versionType", 2);
                screen.AGetLatestVersion();
                // versionType 2 switches the callback's line to the second update text.
                Assert.True(log.WaitFor("2.3.4강제 업데이트"));
            }
            finally
            {
                // These settings are shared across tests on the fixture's server, so they are
                // restored even when an assertion fails.
                server.Server.SetSetting("serverStatus", 0);
                server.Server.SetSetting("version", "1.0.0");
                server.Server.SetSetting("versionType", 1);
            }
        }
    }
}
