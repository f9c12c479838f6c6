/*
 * Drives Backend.GameInfo against the server fixture, each test first calling fixture.NewPlayer so
 * its calls act for a new player. Replies are read as JSON rows whose columns are typed objects
 * keyed S, N, BOOL, L or M, with numbers coming back as strings. fixture.Server reads the stored
 * tables and logs directly, so some checks confirm what the server kept and not only what the SDK
 * returns. The last test repeats the calls in their callback form through ServerFixture.Wait.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BackEnd;
using LitJson;
using Xunit;

// Game-info tables through Backend.GameInfo: typed rows back, private and public reads, paging, update, delete, logs.
[Collection("server")]
public class SdkGameInfoTests
{
    readonly ServerFixture fixture;

    public SdkGameInfoTests(ServerFixture fixture)
    {
        this.fixture = fixture;
    }

    /// <summary>
    /// Asserts the call succeeded, with the reply's text as the failure message, and returns its
    /// rows array.
    /// </summary>
    static JsonData Rows(BackendReturnObject bro)
    {
        Assert.True(bro.IsSuccess(), bro.ToString());
        return bro.GetReturnValuetoJSON()["rows"];
    }

    [Fact]
    public void APrivateRowRoundTrip()
    {
        // The returned id is used later to look up this player's gamer inDate on the server.
        string id = fixture.NewPlayer("table");
        Param param = new Param();
        param.Add("gem", 300);
        param.Add("save_time", "2024-01-01");
        param.Add("item", new Dictionary<string, int> { { "Shield", 1 }, { "Potion", 2 } });
        param.Add("list_num", new[] { 400, 500 });
        param.Add("tutorial", true);
        // Every kind of value the game sends is signed and stored as sent.
        Param nested = new Param();
        nested.Add("pp", "qq \"quoted\"");
        nested.Add("nn", 123);
        param.Add("param", nested);
        param.Add("이름", "철수");
        param.Add("names", new Dictionary<string, string> { { "nn", "값" }, { "mm", "j" } });
        param.Add("list_string", new[] { "a", "b" });
        param.Add("rate", 2.5);
        param.Add("speed", 0.1f);
        // The value is too large for an int, so it is sent as a long and must come back digit for
        // digit.
        param.Add("Exp", 151111352520);
        param.Add("path", @"C:\saves\new");
        // On a device whose language writes 2,5 the signature still matches the body's 2.5.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // The culture is switched only around the Insert and restored right after it, so the
        // parsing below runs in the original culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        BackendReturnObject insert = Backend.GameInfo.Insert("item", param);
        Thread.CurrentThread.CurrentCulture = culture;
        Assert.True(insert.IsSuccess(), insert.ToString());
        // The row's inDate is the key that the by-inDate read, the update and the delete below all
        // use.
        string inDate = insert.GetInDate();

        JsonData row = Rows(Backend.GameInfo.GetPrivateContents("item"))[0];
        Assert.Equal(inDate, row["inDate"]["S"].ToString());
        Assert.Equal(300, int.Parse(row["gem"]["N"].ToString()));
        Assert.Equal("2024-01-01", row["save_time"]["S"].ToString());
        // The int map is read through index 0, unlike the string map below, which is read through
        // M.
        Assert.Equal("1", row["item"][0]["Shield"]["N"].ToString());
        Assert.Equal("500", row["list_num"]["L"][1]["N"].ToString());
        Assert.True((bool)row["tutorial"]["BOOL"]);
        Assert.Equal("qq \"quoted\"", row["param"][0]["pp"]["S"].ToString());
        Assert.Equal("철수", row["이름"]["S"].ToString());
        Assert.Equal("값", row["names"]["M"]["nn"]["S"].ToString());
        Assert.Equal("b", row["list_string"]["L"][1]["S"].ToString());
        Assert.Equal("2.5", row["rate"]["N"].ToString());
        // The float 0.1f must come back as "0.1", exactly as written.
        Assert.Equal("0.1", row["speed"]["N"].ToString());
        Assert.Equal("151111352520", row["Exp"]["N"].ToString());
        Assert.Equal(@"C:\saves\new", row["path"]["S"].ToString());

        Param update = new Param();
        update.Add("item", new Dictionary<string, int> { { "Shield", 5 }, { "Potion", 2 } });
        // The update sends only the item column; gem still reading 300 below shows that the other
        // columns are kept.
        Assert.True(Backend.GameInfo.Update("item", inDate, update).IsSuccess());
        JsonData one = Backend.GameInfo.GetContentsByIndate("item", inDate).GetReturnValuetoJSON();
        Assert.Equal("5", one["row"][0]["item"][0]["Shield"]["N"].ToString());
        Assert.Equal("300", one["row"][0]["gem"]["N"].ToString());
        // Reads the server's own copy of the row, found by this player's gamer inDate, to see that
        // the new Shield count was stored.
        Assert.Equal(5, (int)fixture.Server.Rows("item", fixture.Server.GamerInDate(id))[0]["columns"]["item"]["Shield"]);
        Assert.Contains("item", Backend.GameInfo.GetTableList().GetReturnValue());

        Param log = new Param();
        log.Add("Level", 99);
        log.Add("Exp", 151111352520);
        Assert.True(Backend.GameInfo.InsertLog("Review_Log", log).IsSuccess());
        // Takes this player's last Review_Log entry, because the log table holds entries from
        // other players too.
        JsonData mine = fixture.Server.Logs("Review_Log").Cast<JsonData>().Last(l => l["owner"].ToString() == fixture.Server.GamerInDate(id));
        // The large Exp stays a long in the stored log.
        Assert.Equal(151111352520L, (long)mine["data"]["Exp"]);

        Assert.True(Backend.GameInfo.Delete("item", inDate).IsSuccess());
        Assert.Equal(0, Rows(Backend.GameInfo.GetPrivateContents("item")).Count);
        // Once deleted, the row is gone from the private read and a read by its inDate answers
        // 404.
        Assert.Equal("404", Backend.GameInfo.GetContentsByIndate("item", inDate).GetStatusCode());
    }

    [Fact]
    public void PublicRowsAreReadByOthersAndPaged()
    {
        fixture.NewPlayer("public-a");
        Param floor = new Param();
        floor.Add("floor", 3);
        // Player A inserts the row; A's gamer inDate is then read from the user info so that
        // player B can look A up.
        string rowInDate = Backend.GameInfo.Insert("Public_Info", floor).GetInDate();
        string gamerA = Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["inDate"].ToString();

        // From here on the calls act for player B.
        fixture.NewPlayer("public-b");
        JsonData theirs = Rows(Backend.GameInfo.GetPublicContentsByGamerIndate("Public_Info", gamerA));
        Assert.Equal("3", theirs[0]["floor"]["N"].ToString());
        Assert.Equal(rowInDate, theirs[0]["inDate"]["S"].ToString());
        Assert.Equal("3", Backend.GameInfo.GetContentsByIndate("Public_Info", rowInDate).GetReturnValuetoJSON()["row"][0]["floor"]["N"].ToString());
        // B owns no rows in the table, so B's private read is empty even though B can read A's
        // row.
        Assert.Equal(0, Rows(Backend.GameInfo.GetPrivateContents("Public_Info")).Count);
        // B may read A's row but not change or delete it; both calls answer 404.
        Assert.Equal("404", Backend.GameInfo.Update("Public_Info", rowInDate, floor).GetStatusCode());
        Assert.Equal("404", Backend.GameInfo.Delete("Public_Info", rowInDate).GetStatusCode());

        // Paging, newest first: firstKey names where the next page starts, null at the end.
        string table = "paging_" + ServerFixture.NewId("t").Replace("-", "_");
        fixture.Server.DefineTable(table, true);
        for (int i = 0; i < 3; i++)
        {
            Param score = new Param();
            score.Add("score", i);
            Assert.True(Backend.GameInfo.Insert(table, score).IsSuccess());
        }
        // With a limit of 2 and the newest rows first, the page holds scores 2 and 1.
        JsonData first = Backend.GameInfo.GetPublicContents(table, 2).GetReturnValuetoJSON();
        Assert.Equal(2, first["rows"].Count);
        Assert.Equal("2", first["rows"][0]["score"]["N"].ToString());
        // Passing firstKey back returns the rest: the single row with score 0, and no further key.
        JsonData rest = Backend.GameInfo.GetPublicContents(table, first["firstKey"].ToString(), 2).GetReturnValuetoJSON();
        Assert.Equal(1, rest["rows"].Count);
        Assert.Equal("0", rest["rows"][0]["score"]["N"].ToString());
        Assert.Null(rest["firstKey"]);
        // Without a limit, all three rows come back in one read.
        Assert.Equal(3, Rows(Backend.GameInfo.GetPublicContents(table)).Count);
        // A public read of the item table is refused with 404.
        Assert.Equal("404", Backend.GameInfo.GetPublicContents("item").GetStatusCode());
    }

    [Fact]
    public void TheCallbackForms()
    {
        fixture.NewPlayer("table-cb");
        Param param = new Param();
        param.Add("coin", 10);
        // Wait hands the lambda a callback and returns the reply that reaches it.
        BackendReturnObject insert = ServerFixture.Wait(cb => Backend.GameInfo.Insert("character", param, cb));
        string inDate = insert.GetInDate();
        Assert.NotNull(inDate);

        Param update = new Param();
        update.Add("coin", 20);
        Assert.True(ServerFixture.Wait(cb => Backend.GameInfo.Update("character", inDate, update, cb)).IsSuccess());
        JsonData rows = Rows(ServerFixture.Wait(cb => Backend.GameInfo.GetPrivateContents("character", cb)));
        Assert.Equal("20", rows[0]["coin"]["N"].ToString());
        Assert.Equal("20", ServerFixture.Wait(cb => Backend.GameInfo.GetContentsByIndate("character", inDate, cb)).GetReturnValuetoJSON()["row"][0]["coin"]["N"].ToString());
        Assert.True(ServerFixture.Wait(cb => Backend.GameInfo.InsertLog("Ad_Log", param, cb)).IsSuccess());
        Assert.True(ServerFixture.Wait(cb => Backend.GameInfo.GetTableList(cb)).IsSuccess());
        Assert.True(ServerFixture.Wait(cb => Backend.GameInfo.Delete("character", inDate, cb)).IsSuccess());
        // A direct read after the callback delete confirms that the row is gone.
        Assert.Equal(0, Rows(Backend.GameInfo.GetPrivateContents("character")).Count);
    }
}
