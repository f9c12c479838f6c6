/*
 * Holds the shared base of the service test classes and the tests of rank, coupon, notice, event,
 * chart, probability and push calls. ServiceTests records each Define it passes to the server and
 * undoes it in Dispose. xunit builds one instance per test and disposes it afterwards, so
 * definitions last for one test. Json and Fails check replies, while Player and Login move the
 * SDK's single global session. Each test defines server data, makes players, calls the SDK
 * blocking or through ServerFixture.Wait, and reads the typed values out of the replies.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BackEnd;
using BackEnd.NativeInstance;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// Base of the SDK-service tests: accounts with nicknames, switching the SDK's session, reading
/// replies, and definitions made on the server for one test (taken away after it).
/// </summary>
public abstract class ServiceTests : IDisposable
{
    protected readonly ServerFixture fixture;
    /// <summary>
    /// Only section and key are kept, because undoing a definition sends null whatever the value
    /// was.
    /// </summary>
    readonly List<string[]> defined = new List<string[]>();

    protected ServiceTests(ServerFixture fixture)
    {
        this.fixture = fixture;
    }

    protected void Define(string section, string key, object value)
    {
        fixture.Server.Define(section, key, value);
        defined.Add(new[] { section, key });
    }

    /// <summary>
    /// Sends null for each recorded key. That is the value the tests use to take a definition away;
    /// after it, the emergency notice reads as empty.
    /// </summary>
    public void Dispose()
    {
        foreach (string[] definition in defined)
        {
            fixture.Server.Define(definition[0], definition[1], null);
        }
    }

    protected static JsonData Json(BackendReturnObject bro)
    {
        // Asserts success with the reply text as the message before handing back its JSON.
        Assert.True(bro.IsSuccess(), bro.ToString());
        return bro.GetReturnValuetoJSON();
    }

    protected static void Fails(string status, BackendReturnObject bro)
    {
        // Compares only the status code string, not the body.
        Assert.Equal(status, bro.GetStatusCode());
    }

    /// <summary>Signs a fresh account up through the SDK with a nickname (its session becomes the SDK's); returns its custom id.</summary>
    protected string Player(string nickname = null)
    {
        string id = fixture.NewPlayer("svc");
        // A default nickname is the first 12 characters of a new id. Accounts in several services
        // here need a nickname before other players can see them.
        Json(Backend.BMember.CreateNickname(nickname ?? ServerFixture.NewId("n").Substring(0, 12)));
        return id;
    }

    protected static void Login(string id)
    {
        // Switches the SDK's session back to an account made earlier by Player.
        Json(Backend.BMember.CustomLogin(id, "pw"));
    }

    /// <summary>The first value (a typed value's text) of that column in every row.</summary>
    protected static List<string> Strings(JsonData rows, string column)
    {
        List<string> values = new List<string>();
        foreach (JsonData row in rows)
        {
            // Index 0 takes the first member of a typed value, so {"N":"2"} gives "2". Each column
            // must therefore hold an object or array.
            values.Add(row[column][0].ToString());
        }
        return values;
    }
}

// Rank, coupons, notices and events, charts, probability, push through the SDK's calls.
[Collection("server")]
public class SdkServicesTests : ServiceTests
{
    public SdkServicesTests(ServerFixture fixture) : base(fixture)
    {
    }

    [Fact]
    public void RankBoardsRankEveryGamersRow()
    {
        // An ascending board (best times), as the stage boards are: equal times share a rank.
        string table = "rank_" + Guid.NewGuid().ToString("N");
        // Ascending order puts 12.25 at rank 1, and the two 30.5 rows share rank 2.
        string uuid = Guid.NewGuid().ToString();
        Define("ranks", uuid, new { title = "stage", table, column = "time", extraColumn = "chr", order = "asc" });
        var times = new[] { 30.5, 12.25, 30.5 };
        var nicknames = new List<string>();
        foreach (double time in times)
        {
            Player();
            nicknames.Add(Json(Backend.BMember.GetUserInfo())["row"]["nickname"].ToString());
            Param row = new Param();
            row.Add("time", time);
            // chr is the row's position counted from 1, so the 12.25 player's extraData is 2.
            row.Add("chr", nicknames.Count);
            Json(Backend.GameInfo.Insert(table, row));
        }

        Assert.Contains(uuid, Strings(Json(Backend.Rank.RankList())["rows"], "uuid"));
        JsonData board = Json(Backend.Rank.GetRankByUuid(uuid));
        Assert.Equal(3, int.Parse(board["totalCount"].ToString()));
        Assert.Equal(nicknames[1], board["rows"][0]["nickname"]["S"].ToString());
        Assert.Equal("12.25", board["rows"][0]["score"]["N"].ToString());
        Assert.Equal("2", board["rows"][0]["extraData"]["N"].ToString());
        // The tied 30.5 rows keep insert order, with player 0 listed before player 2.
        Assert.Equal(new List<string> { "1", "2", "2" }, Strings(board["rows"], "rank"));
        Assert.Equal(nicknames[0], board["rows"][1]["nickname"]["S"].ToString());

        // A page of one row after skipping two gives only the third row, player 2.
        JsonData page = Json(Backend.Rank.GetRankByUuid(uuid, 1, 2))["rows"];
        Assert.Equal(nicknames[2], page[0]["nickname"]["S"].ToString());
        Assert.Equal(1, page.Count);

        // The last player's own rank, with one neighbour each side; the callback form sends gap 0.
        JsonData mine = Json(Backend.Rank.GetMyRank(uuid, 1))["rows"];
        // The session is player 2, on the last row. Gap 1 gives the row above and the player
        // itself, since nothing follows.
        Assert.Equal(new List<string> { nicknames[0], nicknames[2] }, Strings(mine, "nickname"));
        Assert.Equal("2", ServerFixture.Wait(cb => Backend.Rank.GetMyRank(uuid, cb)).GetReturnValuetoJSON()["rows"][0]["rank"]["N"].ToString());
        // A score of 20 would sit between 12.25 and 30.5, so it would rank 2.
        Assert.Equal(2, (int)Json(Backend.Rank.GetRankByScore(uuid, 20))["rank"]);

        Player();
        // The new player has no row in the table, so their own rank answers 404.
        Fails("404", Backend.Rank.GetMyRank(uuid, 0));
        Fails("404", Backend.Rank.GetRankByUuid("no-such-rank"));
    }

    [Fact]
    public void CouponsAreUsedOncePerGamer()
    {
        string code = ServerFixture.NewId("CODE"), expired = ServerFixture.NewId("OLD"), uuid = Guid.NewGuid().ToString();
        // The expired coupon's expiry lies in the past, so using it answers 410.
        Define("coupons", code, new { uuid, title = "launch", items = new { gem = 200 } });
        Define("coupons", expired, new { uuid = Guid.NewGuid().ToString(), title = "old", expiry = "2001-01-01T00:00:00.000Z" });
        Player();

        JsonData used = Json(Backend.Coupon.UseCoupon(code));
        Assert.Equal(uuid, used["uuid"].ToString());
        Assert.Equal(200, (int)used["items"]["gem"]);
        // A second use answers 409, and an unknown code answers 404.
        Fails("409", Backend.Coupon.UseCoupon(code));
        Fails("404", Backend.Coupon.UseCoupon(code + "-unknown"));
        Fails("410", Backend.Coupon.UseCoupon(expired));
        JsonData list = Json(Backend.Coupon.CouponList())["rows"];
        int at = Strings(list, "uuid").IndexOf(uuid);
        // The coupon list marks this coupon used for the current gamer.
        Assert.True((bool)list[at]["used"]["BOOL"]);

        Player();
        // A different player can still use the same code, so the limit is once per gamer.
        Assert.Equal(uuid, ServerFixture.Wait(cb => Backend.Coupon.UseCoupon(code, cb)).GetReturnValuetoJSON()["uuid"].ToString());
    }

    [Fact]
    public void NoticesEventsAndTheEmergencyNotice()
    {
        Define("notices", "2020-01-01T00:00:00.000Z", new { title = "older", content = "a" });
        Define("notices", "2020-02-01T00:00:00.000Z", new { title = "newer", content = "b" });
        Define("events", "2020-03-01T00:00:00.000Z", new { title = "event", content = "c" });
        Player();

        JsonData notices = Json(Backend.Notice.NoticeList())["rows"];
        // Notices are listed with the later key first.
        Assert.Equal(new List<string> { "newer", "older" }, Strings(notices, "title"));
        Assert.Equal("a", Json(Backend.Notice.NoticeOne("2020-01-01T00:00:00.000Z"))["row"]["content"]["S"].ToString());
        // A key no notice holds answers 404.
        Fails("404", Backend.Notice.NoticeOne("2019-01-01T00:00:00.000Z"));
        Assert.Equal("event", Json(Backend.Event.EventList())["rows"][0]["title"]["S"].ToString());
        Assert.Equal("c", ServerFixture.Wait(cb => Backend.Event.EventOne("2020-03-01T00:00:00.000Z", cb)).GetReturnValuetoJSON()["row"]["content"]["S"].ToString());

        Define("settings", "emergencyNotice", "{\"title\":\"maintenance\"}");
        Assert.Equal("maintenance", JsonMapper.ToObject(TempNotice())["title"].ToString());
        // The emergency notice is cleared directly; Dispose clears it once more after the test.
        fixture.Server.Define("settings", "emergencyNotice", null);
        Assert.Equal("", TempNotice());
    }

    /// <summary>GetTempNotice answers through a web request that completes on a later frame.</summary>
    static string TempNotice()
    {
        // Null means no answer yet; an empty string is a real answer when there is no notice.
        string text = null;
        Backend.Notice.GetTempNotice(data => text = data);
        // RunUntil keeps running frames until the text arrives or its limit of 5000 runs out. The
        // short sleep gives the request time between checks.
        Assert.True(ScenePlayer.RunUntil(() => { Thread.Sleep(2); return text != null; }, 5000));
        return text;
    }

    [Fact]
    public void ChartsListedReadAndSaved()
    {
        string v2 = ServerFixture.NewId("weapon"), v1 = ServerFixture.NewId("armor");
        // A numeric fileId is listed as selectedChartFileId, while a text fileId appears under
        // selectedChartFile's uuid.
        Define("charts", v2, new { version = 2, fileId = 7, rows = new[] { new { itemName = "sword", price = 100 } } });
        Define("charts", v1, new { version = 1, fileId = "armor-file", rows = new[] { new { itemName = "shield", price = 50 } } });
        // A chart with a null fileId is present too; listing and saving must still succeed with it
        // there.
        Define("charts", ServerFixture.NewId("unset"), "{\"fileId\": null}");
        Player();

        JsonData list = Json(Backend.Chart.GetChartList())["rows"];
        List<string> names = Strings(list, "chartName");
        Assert.Equal("7", list[names.IndexOf(v2)]["selectedChartFileId"]["N"].ToString());
        Assert.Equal("armor-file", list[names.IndexOf(v1)]["selectedChartFile"]["M"]["uuid"]["S"].ToString());
        Assert.Equal("sword", Json(Backend.Chart.GetChartContents("7"))["rows"][0]["itemName"]["S"].ToString());
        Assert.Equal("shield", ServerFixture.Wait(cb => Backend.Chart.GetChartContents("armor-file", cb)).GetReturnValuetoJSON()["rows"][0]["itemName"]["S"].ToString());

        // The blocking GetChartAndSave keeps each chart's contents under its name.
        Json(Backend.Chart.GetChartAndSave());
        // The saved contents are read straight from PlayerPrefs and then deleted, because
        // PlayerPrefs lasts beyond this test.
        Assert.Equal("50", JsonMapper.ToObject(PlayerPrefs.GetString(v1))["rows"][0]["price"]["N"].ToString());
        Assert.Equal("100", JsonMapper.ToObject(PlayerPrefs.GetString(v2))["rows"][0]["price"]["N"].ToString());
        PlayerPrefs.DeleteKey(v1);
        PlayerPrefs.DeleteKey(v2);
    }

    [Fact]
    public void ProbabilityFilesDrawByWeight()
    {
        string v1 = ServerFixture.NewId("card");
        // The weights are 3, 1 and 0, so a draw gives common about three times in four and never
        // gives the 0-weight item.
        Define("probabilities", "11", new { title = "gacha", version = 2, items = new object[] { new { weight = 3, name = "common" }, new { weight = 1, name = "rare" }, new { weight = 0, name = "never" } } });
        Define("probabilities", v1, new { title = "old", version = 1, items = new[] { new { weight = 1, name = "only" } } });
        Player();

        JsonData files = Json(Backend.Probability.GetProbabilityCardList())["rows"];
        List<string> titles = Strings(files, "title");
        Assert.Equal("11", files[titles.IndexOf("gacha")]["selectedProbabilityFileId"]["N"].ToString());
        Assert.Contains(Json(Backend.Probability.GetProbability("11"))["element"]["name"]["S"].ToString(), new[] { "common", "rare" });
        // The card list recorded the v1 id, so it is drawn through the older address.
        Assert.Equal("only", Json(Backend.Probability.GetProbability(v1))["element"]["name"]["S"].ToString());

        // 101 draws answer 400 while 100 are accepted. Of 100 draws about 75 should be common, and
        // the range 55 to 95 leaves room for chance.
        Fails("400", Backend.Probability.GetProbabilitys(101, "11"));
        JsonData drawn = Json(ServerFixture.Wait(cb => Backend.Probability.GetProbabilitys(100, "11", cb)))["elements"];
        List<string> names = Strings(drawn, "name");
        Assert.Equal(100, names.Count);
        Assert.DoesNotContain("never", names);
        Assert.InRange(names.FindAll(n => n == "common").Count, 55, 95);
    }

    [Fact]
    public void PushDeviceTokensAndroidAndIos()
    {
        Player();
        string gamer = Json(Backend.BMember.GetUserInfo())["row"]["inDate"].ToString();
        Json(Backend.Android.PutDeviceToken());
        // Data reads the server's stored tokens, keyed by the gamer's inDate.
        JsonData stored = fixture.Server.Data("deviceTokens")[gamer];
        Assert.Equal("android", stored["os"].ToString());
        Assert.False(string.IsNullOrEmpty(stored["deviceToken"].ToString()));
        Json(Backend.Android.DeleteDeviceToken());
        // A second delete answers 404 because the entry is already gone.
        Fails("404", Backend.Android.DeleteDeviceToken());

        // The iOS service, as Initialize sets it up on an iPhone.
        iOSInstance ios = iOSInstance.Initialize();
        Json(ServerFixture.Wait(cb => ios.PutDeviceToken(isDevelopment.iosDev, cb)));
        stored = fixture.Server.Data("deviceTokens")[gamer];
        Assert.Equal("iosDev", stored["os"].ToString());
        // The expected token is the raw device token as lowercase hex without dashes, so bytes 0A
        // FF give "0aff".
        Assert.Equal(BitConverter.ToString(UnityEngine.iOS.NotificationServices.deviceToken).Replace("-", "").ToLower(), stored["deviceToken"].ToString());
        Json(ios.DeleteDeviceToken());
        Assert.False(fixture.Server.Data("deviceTokens").ContainsKey(gamer));
    }
}
