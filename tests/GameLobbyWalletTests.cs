// The lobby (build index 2, "Main1"): wallet, heart refill, review and partner-game log.
using System;
using System.Linq;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>What the H tests share: the lobby entered, its texts, the player's logs, the server's clock.</summary>
static class GameH
{
    /// <summary>
    /// Loads the lobby and runs 30 frames so its start-up work and first updates have run. It then
    /// checks that the lobby really is the active scene before handing back its MainServer.
    /// </summary>
    public static MainServer Lobby()
    {
        ScenePlayer.Load("Main1");
        ScenePlayer.Frames(30);
        Assert.Equal("Main1", ScenePlayer.ActiveSceneName);
        return ScenePlayer.Get<MainServer>();
    }

    /// <summary>An active text, by the "Script.field" that holds it (null when hidden).</summary>
    public static string Text(string key)
    {
        // TryGetValue leaves text null when the key is absent, so a hidden text reads as null. The
        // heart-timer tests rely on this with Assert.Null.
        ScenePlayer.ActiveTexts().TryGetValue(key, out string text);
        return text;
    }

    /// <summary>The player's logs of a type, waiting a little for the ones sent with a callback.</summary>
    public static JsonData[] Logs(string type, GamePlayer p, int atLeast = 1)
    {
        JsonData[] logs = null;
        // Re-reads the logs on every spin and keeps the last read. After 5000 ms it gives up and
        // returns whatever it has, possibly fewer than atLeast, so the caller's Single() or index
        // then fails.
        SpinWait.SpinUntil(() => (logs = Mine(type, p)).Length >= atLeast, 5000);
        return logs;
    }

    static JsonData[] Mine(string type, GamePlayer p)
    {
        // Keeps only this player's logs of the type, matched by owner against the gamer inDate,
        // and returns just their data part.
        return ServerFixture.Current.Server.Logs(type).Cast<JsonData>().Where(l => l["owner"].ToString() == p.GamerInDate)
            .Select(l => l["data"]).ToArray();
    }

    /// <summary>Stops the server's clock at now; the test moves it. Undone by Thaw.</summary>
    public static DateTime Freeze()
    {
        DateTime t0 = DateTime.UtcNow;
        // The lambda captures t0, so every server time read gives the same instant until a test
        // assigns Clock again, for example to t0.AddMinutes(1).
        ServerFixture.Current.Server.Clock = () => t0;
        return t0;
    }

    public static void Thaw()
    {
        // Restores the live clock. Dispose calls it after every test, so a failed test cannot
        // leave the next one in the collection on a frozen clock.
        ServerFixture.Current.Server.Clock = () => DateTime.UtcNow;
    }

    /// <summary>A time as the game writes it: the server's utcTime through DateTime.Parse, then ToString.</summary>
    public static string GameTime(DateTime utc)
    {
        // The 'Z' suffix makes DateTime.Parse return local time. The parameterless ToString then
        // drops the milliseconds, matching the save_time text the game stores.
        return DateTime.Parse(utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", System.Globalization.CultureInfo.InvariantCulture)).ToString();
    }
}

/// <summary>
/// Shares the one ServerFixture with the other classes in the "server" collection, and xUnit runs
/// them one at a time rather than in parallel.
/// </summary>
[Collection("server")]
public class GameLobbyWalletTests : IDisposable
{
    readonly ServerFixture server;

    public GameLobbyWalletTests(ServerFixture server)
    {
        this.server = server;
    }

    public void Dispose()
    {
        // xUnit makes a new instance for each test, so this runs after every test.
        GameH.Thaw();
    }

    [Fact]
    public void WalletShowsCoinsGemsAndHearts()
    {
        GamePlayer.New(server, q => { q.Rows["item"]["coin"] = 56789; q.Rows["item"]["gem"] = 1234; q.Rows["item"]["heart"] = 3; q.Rows["item"]["s_heart"] = 1; });
        GameH.Lobby();
        // 56789 is shown with a group separator. The heart text counts heart plus s_heart: 3 + 1 =
        // 4, out of 5.
        Assert.Equal("56,789", GameH.Text("MainServer.coin_amount"));
        Assert.Equal("1,234", GameH.Text("MainServer.gem_amount"));
        Assert.Equal("4/5", GameH.Text("MainServer.heart_amount"));
        Assert.False(GameManager.stage_check);

        // Unlimited life: hearts show Full, no heart timer, and the shop no longer offers it.
        GamePlayer.New(server, q => { q.Rows["item"]["heart"] = 1; q.Rows["item"]["Unlimited_Life"] = 1; });
        // New resets the engine first, so this second player enters a fresh lobby.
        var main = GameH.Lobby();
        ScenePlayer.Frames(30);
        Assert.Equal("Full", GameH.Text("MainServer.heart_amount"));
        Assert.Null(GameH.Text("Main_Ad.life_time_text"));
        Assert.False(main.shop_Unlimited_Life.activeSelf);
        Assert.True(main.shop_Remove_Ad.activeSelf && main.shop_Month_Gem.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void HeartTimerCountsDownAndRefillsOneHeart()
    {
        DateTime t0 = GameH.Freeze();
        // Saved 590 s before the frozen now, 10 s remain of the 10-minute refill. The timer shows
        // one second under that: 00:09.
        string saved = GameH.GameTime(t0.AddSeconds(-590));
        var p = GamePlayer.New(server, q => { q.Rows["item"]["heart"] = 3; q.Rows["item"]["save_time"] = saved; q.Rows["Public_Info"]["floor"] = 12; });
        GameH.Lobby();
        Assert.Equal("3/5", GameH.Text("MainServer.heart_amount"));
        Assert.Equal("00:09", GameH.Text("Main_Ad.life_time_text"));

        // The server is now 60 s past t0, and 10.5 s of game time lets the local countdown pass
        // zero. save_time moves exactly 10 minutes from its old value, to t0 + 10 s. That leaves
        // 600 − 50 = 550 s until the next heart, shown as 09:09.
        server.Server.Clock = () => t0.AddMinutes(1);
        ScenePlayer.RunFor(10.5f);
        var item = p.Stored("item");
        Assert.Equal("4", item["heart"]["N"].ToString());
        Assert.Equal(DateTime.Parse(saved).AddMinutes(10).ToString(), item["save_time"]["S"].ToString());
        Assert.Equal("4/5", GameH.Text("MainServer.heart_amount"));
        Assert.Equal("09:09", GameH.Text("Main_Ad.life_time_text"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void AfterAnAbsenceHeartsRefillPerTenMinutesAndTheNextCountsDown()
    {
        DateTime t0 = GameH.Freeze();
        // 25.5 minutes away holds two full 10-minute periods, so hearts go 1 → 3 and save_time
        // moves 20 minutes. That leaves 5.5 minutes elapsed, so 4:30 remain, shown as 04:29.
        string saved = GameH.GameTime(t0.AddSeconds(-25 * 60 - 30));
        var p = GamePlayer.New(server, q => { q.Rows["item"]["heart"] = 1; q.Rows["item"]["save_time"] = saved; q.Rows["Public_Info"]["floor"] = 12; });
        GameH.Lobby();
        var item = p.Stored("item");
        Assert.Equal("3", item["heart"]["N"].ToString());
        Assert.Equal(DateTime.Parse(saved).AddMinutes(20).ToString(), item["save_time"]["S"].ToString());
        Assert.Equal("3/5", GameH.Text("MainServer.heart_amount"));
        Assert.Equal("04:29", GameH.Text("Main_Ad.life_time_text"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void APlayerWithoutSaveTimeGetsOneADayBackAndIsRefilledToFive()
    {
        DateTime t0 = GameH.Freeze();
        // With no save_time the hearts go straight to 5, save_time becomes the frozen now, and the
        // timer stays hidden at full.
        var p = GamePlayer.New(server, q => { q.Rows["item"]["heart"] = 2; q.Rows["item"].Remove("save_time"); q.Rows["Public_Info"]["floor"] = 12; });
        GameH.Lobby();
        var item = p.Stored("item");
        Assert.Equal("5", item["heart"]["N"].ToString());
        Assert.Equal(GameH.GameTime(t0), item["save_time"]["S"].ToString());
        Assert.Equal("5/5", GameH.Text("MainServer.heart_amount"));
        Assert.Null(GameH.Text("Main_Ad.life_time_text"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void ReviewPopupOnceFeedbackLogAndPartnerGameLog()
    {
        var p = GamePlayer.New(server, q => q.Rows["Quest_Achievements"]["Quest_State"] = 4);
        var main = GameH.Lobby();
        var review = ScenePlayer.Get<MainServer_Review>();
        // At Quest_State 4 the review check leaves the popup closed.
        review.Review_Check();
        Assert.False(review.review_popup.activeSelf);

        // Completing this quest is what makes the next check open the popup. Closing it and
        // checking again shows that it opens only once.
        ScenePlayer.Get<Achivement>().Challenge_Quest_2();
        review.Review_Check();
        Assert.True(review.review_popup.activeSelf);
        review.review_popup.SetActive(false);
        review.Review_Check();
        Assert.False(review.review_popup.activeSelf);

        review.review_Log.text = "More floors please";
        // Sends the review text as a Review_Log log and confirms with the warning popup. The log
        // is read through Logs, which waits for logs sent with a callback.
        review.Review_Log();
        Assert.True(main.warningPopUp.activeSelf);
        Assert.Contains("의견 감사합니다", main.waringText.text);
        Assert.Equal("More floors please", GameH.Logs("Review_Log", p).Single()["의견"].ToString());

        // Logs OnePunch with Check "0" and opens the partner game's store page.
        ScenePlayer.Get<LevelMove>().OnePunch();
        Assert.Equal("0", GameH.Logs("OnePunch", p).Single()["Check"].ToString());
        Assert.Contains("market://details?id=com.example.partnergame", Application.OpenedURLs);
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
