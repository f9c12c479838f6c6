// Shared by the game's tests: a clean engine and a new logged-in player whose rows are on the stand-in server.
using System;
using System.Collections.Generic;
using System.Linq;
using BackEnd;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// A new player of the game, made through the SDK's own calls: custom sign-up (its session becomes the
/// SDK's), a nickname, and one row in each table the lobby and the stage read (notes/lobby.md §0,
/// notes/stage.md). Use it from a [Collection("server")] test:
/// <code>
/// var p = GamePlayer.New(server, q => { q.Rows["item"]["gem"] = 5; q.Rows["Public_Info"]["floor"] = 12;
///                                       q.Map("item", "character")["Grand"] = 1; q.Rows.Remove("Ad"); });
/// ScenePlayer.Load("Main1"); ...; Assert.Equal("5", p.Stored("item")["gem"]["N"].ToString());
/// </code>
/// Rows: table → column → value (int, double, string, bool, or a map column as Dictionary&lt;string, object&gt;).
/// Remove a column or a whole table to leave it off the server.
/// </summary>
public sealed class GamePlayer
{
    public const string Item = "item", Character = "character", PublicInfo = "Public_Info",
        Quests = "Quest_Achievements", Ad = "Ad";

    /// <summary>The 16 characters as the rows name them, in the game's index order 0..15.</summary>
    public static readonly string[] Characters =
    {
        "Black_knight", "White_knight", "King's_knight", "King's_women_knight", "King's_Sentry", "Skeleton_king",
        "Skeleton_knight", "Skeleton_Sentry", "Grand", "Skeleton", "Merry", "Duver", "Durabel", "King", "Queen", "Princess",
    };

    /// <summary>The ten challenge stages as the columns name them: "1_10" .. "91_100".</summary>
    public static readonly string[] Stages = Enumerable.Range(0, 10).Select(i => (10 * i + 1) + "_" + (10 * i + 10)).ToArray();

    /// <summary>Custom id (also the password); the nickname (null: none is made); the account's gamer inDate.</summary>
    public string Id, Nickname, GamerInDate;

    /// <summary>What is inserted, table by table; a new player's values until a test changes them.</summary>
    public readonly Dictionary<string, Dictionary<string, object>> Rows;

    GamePlayer(string serverNow)
    {
        Id = ServerFixture.NewId("player");
        Nickname = "n" + Guid.NewGuid().ToString("N").Substring(0, 12);
        Rows = new Dictionary<string, Dictionary<string, object>>
        {
            [Item] = new Dictionary<string, object>
            {
                ["gem"] = 100, ["coin"] = 1000, ["heart"] = 5, ["s_heart"] = 0, ["Star"] = 0,
                ["save_time"] = serverNow,
                ["item"] = new Dictionary<string, object> { ["Shield"] = 0 },
                ["character"] = Characters.ToDictionary(c => c, c => (object)0),
            },
            [Character] = new Dictionary<string, object>
            {
                ["character_Level"] = Characters.ToDictionary(c => c + "_Level", c => (object)(c == "King's_knight" ? 1 : 0)),
                ["challenge_count"] = 0, ["Success_count"] = 0, ["SignUp_Type"] = 0,
                ["challenge_success_count"] = Stages.SelectMany(s => new[] { "s" + s + "_challenge_Count", "s" + s + "_success_Count" })
                    .ToDictionary(k => k, k => (object)0),
            },
            [PublicInfo] = new Dictionary<string, object> { ["floor"] = 1, ["current_character"] = 2, ["character_All_Level"] = 1 },
            [Quests] = new Dictionary<string, object>
            {
                ["Bird_Count"] = 0, ["Bird_Achievements_State"] = 0, ["Poison_Count"] = 0, ["Poison_Achievements_State"] = 0,
                ["Quest_State"] = 0,
            },
            // The game's own first-run value (Main_Ad.cs): every ad slot is ready.
            [Ad] = new[] { "ad_Heart", "ad_coin", "ad_gem", "ad_Shield" }.ToDictionary(k => k, k => (object)"1/5/2019 11:45:31 PM"),
        };
        foreach (string s in Stages) Rows[PublicInfo]["stage_" + s] = 999999;
    }

    /// <summary>A map column of a row (e.g. Map("item", "character")["Grand"] = 1).</summary>
    public Dictionary<string, object> Map(string table, string column)
    {
        return (Dictionary<string, object>)Rows[table][column];
    }

    /// <summary>Resets the engine (ResetEngine), then makes the player: defaults, the test's change, sign-up, nickname, rows.</summary>
    public static GamePlayer New(ServerFixture server, Action<GamePlayer> change = null)
    {
        Assert.NotNull(server);
        ResetEngine();
        DefineBoards(server.Server);
        // save_time as the game writes it: the server's utcTime through DateTime.Parse, then ToString (MainServer.cs Awake).
        string now = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString()).ToString();
        var p = new GamePlayer(now);
        change?.Invoke(p);

        BackendReturnObject bro = Backend.BMember.CustomSignUp(p.Id, p.Id);
        Assert.True(bro.IsSuccess(), bro.ToString());
        if (p.Nickname != null)
        {
            bro = Backend.BMember.CreateNickname(p.Nickname);
            Assert.True(bro.IsSuccess(), bro.ToString());
        }
        p.GamerInDate = Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["inDate"].ToString();
        foreach (var table in p.Rows)
        {
            var param = new Param();
            foreach (var column in table.Value) Add(param, column.Key, column.Value);
            bro = Backend.GameInfo.Insert(table.Key, param);
            Assert.True(bro.IsSuccess(), table.Key + ": " + bro);
        }
        return p;
    }

    /// <summary>The lobby's rank boards (RankController's uuids), as the game's operator defines them: the overall
    /// board on Public_Info.character_All_Level, one board a challenge stage on its best time (lower first); the extra
    /// data is the player's current character (the podium figure).</summary>
    public static void DefineBoards(BackendServer.Server server)
    {
        string[] uuids =
        {
            "550126e0-3d8e-11e9-a6a9-674ce047f81a", "e8e31cc0-3d10-11e9-81a9-73a64b99d99e", "f1188d80-3d10-11e9-a6a9-674ce047f81a",
            "0d30a160-3d11-11e9-a6a9-674ce047f81a", "dd366a20-3d11-11e9-81a9-73a64b99d99e", "ecdf0d10-3d11-11e9-81a9-73a64b99d99e",
            "0170b4e0-3d12-11e9-a6a9-674ce047f81a", "0f8bda00-3d12-11e9-81a9-73a64b99d99e", "f8462180-3e8c-11e9-a6a9-674ce047f81a",
            "45407a70-3d12-11e9-81a9-73a64b99d99e", "56798160-3d12-11e9-81a9-73a64b99d99e",
        };
        for (int i = 0; i < uuids.Length; i++)
            server.Define("ranks", uuids[i], new
            {
                title = i == 0 ? "level" : "stage_" + Stages[i - 1], table = PublicInfo,
                column = i == 0 ? "character_All_Level" : "stage_" + Stages[i - 1],
                extraColumn = "current_character", order = i == 0 ? "desc" : "asc",
            });
    }

    static void Add(Param param, string key, object value)
    {
        switch (value)
        {
            case int i: param.Add(key, i); break;
            case long l: param.Add(key, l); break;
            case double d: param.Add(key, d); break;
            case float f: param.Add(key, f); break;
            case bool b: param.Add(key, b); break;
            case string s: param.Add(key, s); break;
            case Dictionary<string, object> map:
                var inner = new Param();
                foreach (var pair in map) Add(inner, pair.Key, pair.Value);
                param.Add(key, inner);
                break;
            default: throw new ArgumentException(key + ": unsupported value " + value);
        }
    }

    /// <summary>The player's row of a table as the server now holds it, typed ({"N": "5"}, {"M": {...}}): through the
    /// SDK's own reads (the public Public_Info by gamer inDate, the others privately).</summary>
    public JsonData Stored(string table)
    {
        BackendReturnObject bro = table == PublicInfo
            ? Backend.GameInfo.GetPublicContentsByGamerIndate(table, GamerInDate)
            : Backend.GameInfo.GetPrivateContents(table);
        Assert.True(bro.IsSuccess(), bro.ToString());
        return bro.GetReturnValuetoJSON()["rows"][0];
    }

    /// <summary>
    /// A clean engine between tests: the scene player reset (objects, time, input), the start's scenes registered,
    /// PlayerPrefs cleared except the SDK's tokens, the device language back to English.
    /// </summary>
    public static void ResetEngine()
    {
        ScenePlayer.Reset();
        Scenes.Register();
        string access = PlayerPrefs.GetString("access_token"), refresh = PlayerPrefs.GetString("refresh_token");
        PlayerPrefs.DeleteAll();
        if (access != "") PlayerPrefs.SetString("access_token", access);
        if (refresh != "") PlayerPrefs.SetString("refresh_token", refresh);
        PlayerPrefs.Save();
        Application.systemLanguage = SystemLanguage.English;
        // The lobby's choice of floor and mode, carried into the stage in statics, starts over too.
        LevelMove.first_floor = 0;
        LevelMove.challenge_check = false;
        GameManager.stage_check = false;
    }
}
