// The lobby's characters and their shop, rewarded ads, ranking, stage select and
// start, achievements and quests in the lobby scene "Main1", and the ads mediation consent.
using System;
using System.Linq;
using System.Threading;
using Assets.SimpleAndroidNotifications;
using BackEnd;
using GoogleMobileAds.Api.Mediation.UnityAds;
using GoogleMobileAds.Mediation;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Shares the "server" collection with the other server tests, so none of these run in parallel
/// with them.
/// </summary>
[Collection("server")]
public class GameLobbyTests
{
    readonly ServerFixture server;
    public GameLobbyTests(ServerFixture s) { server = s; }

    /// <summary>
    /// Shorthand for the single object of type T in the loaded scene.
    /// </summary>
    static T Get<T>() where T : class => ScenePlayer.Get<T>();
    static string Menu(int i) => GameManager.gameManager.menu[i]["en"].ToString();
    /// <summary>
    /// Stored values are typed objects; a number is a string under "N". It is parsed as a double
    /// and truncated, so both "3" and "3.0" give 3.
    /// </summary>
    static int N(JsonData row, string column) => (int)double.Parse(row[column]["N"].ToString());
    /// <summary>
    /// A level is read from the character row's character_Level map under "&lt;name&gt;_Level" (for
    /// example Queen_Level), while a card count is read from the item row's character map under the
    /// bare name.
    /// </summary>
    static int Level(GamePlayer p, string chr) => N(p.Stored(GamePlayer.Character)["character_Level"]["M"], chr + "_Level");
    static int Cards(GamePlayer p, string chr) => N(p.Stored(GamePlayer.Item)["character"]["M"], chr);
    /// <summary>
    /// The lobby's warning popup text, where the refusals and confirmations checked below appear.
    /// </summary>
    static Text Popup => Get<MainServer>().waringText;

    // A player with the given rows enters the lobby.
    GamePlayer Lobby(Action<GamePlayer> change = null)
    {
        GamePlayer p = GamePlayer.New(server, change);
        ScenePlayer.Load("Main1");
        // Half a second of scene time lets the lobby's start-up server calls finish.
        ScenePlayer.RunFor(0.5f);
        return p;
    }

    // What the stage would store in the player's row (stars, a quest done, a count).
    static void StoreAsStage(GamePlayer p, string table, string column, int value)
    {
        // Writes one column straight to the player's row on the server, found by the inDate stored
        // in that row, so the lobby sees the value on its next read.
        Param param = new Param();
        param.Add(column, value);
        string inDate = p.Stored(table)["inDate"]["S"].ToString();
        BackendReturnObject bro = Backend.GameInfo.Update(table, inDate, param);
        // A failed update fails the test and shows the returned object's text.
        Assert.True(bro.IsSuccess(), bro.ToString());
    }

    // Logs written through the SDK's callback form arrive on a worker thread: wait for at least that many.
    JsonData[] MyLogs(GamePlayer p, string type, int atLeast = 1)
    {
        JsonData[] logs = null;
        // Filtered by owner because the server is shared. The spin gives up after five seconds,
        // and then the shorter array is returned, so the caller's own assert reports what is
        // missing.
        SpinWait.SpinUntil(() => (logs = server.Server.Logs(type).Cast<JsonData>().Where(l => l["owner"].ToString() == p.GamerInDate).ToArray()).Length >= atLeast, 5000);
        return logs;
    }

    // ---------- character shop ----------

    [Fact]
    public void BuyingACharacterWithCoinsUnlocksItAndWithGemsAddsACardToAnOwnedOne()
    {
        // The White knight costs 9000 coins (see below): 9500 − 9000 leaves 500, which is too few
        // for the Black knight later in this test.
        GamePlayer p = Lobby(q => { q.Rows["item"]["coin"] = 9500; q.Rows["item"]["gem"] = 250; });
        var select = Get<Main_Server_Chr_Select>(); var main = Get<MainServer>(); var chr = Get<MainServer_Chr>();

        select.Shop_White_knight();
        Assert.Equal("9000", select.coin_Text.text);
        main.Shop_Chr_Coin();
        main.YesPurchase();
        Assert.Equal(1, Level(p, "White_knight"));
        Assert.Equal(500, N(p.Stored("item"), "coin"));
        // The total of all character levels rises by the new character's level 1, to 2.
        Assert.Equal(2, N(p.Stored(GamePlayer.PublicInfo), "character_All_Level"));
        Assert.Equal("Lv 1", chr.white_knight_Lv_Text.text);
        Assert.Equal("500", main.coin_amount.text);
        Assert.Equal(Menu(126), Popup.text);

        // The King's knight is already owned, so buying it with gems adds a card instead of a
        // level: 250 − 200 leaves 50 gems, and the log records a consumption of 200.
        select.Shop_King_knight();
        main.Shop_Chr_Gem();
        main.YesPurchase();
        Assert.Equal(1, Level(p, "King's_knight"));
        Assert.Equal(1, Cards(p, "King's_knight"));
        Assert.Equal(50, N(p.Stored("item"), "gem"));
        Assert.Equal("1", chr.king_knight_Count_Text.text);
        Assert.Equal("200", MyLogs(p, "Purchase_Gem").Last()["data"]["Consumption"].ToString());

        // Too few coins: nothing is bought.
        select.Shop_Black_knight();
        main.Shop_Chr_Coin();
        main.YesPurchase();
        // Refused: the coins stay at 500 and the Black knight stays at level 0.
        Assert.Equal(Menu(128), Popup.text);
        Assert.Equal(0, Level(p, "Black_knight"));
        Assert.Equal(500, N(p.Stored("item"), "coin"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void ASetUnlocksItsCharactersAndGivesACardForTheOwnedOne()
    {
        GamePlayer p = Lobby(q => q.Rows["item"]["gem"] = 900);
        var main = Get<MainServer>();

        // Set 1 costs 880 gems: 900 − 880 leaves 20. The four unowned characters reach level 1,
        // the owned King's knight gets a card, and the total level becomes 1 + 4 = 5.
        Get<Main_Server_Chr_Select>().Shop_Set1();
        main.Shop_Chr_Gem();
        main.YesPurchase();
        foreach (string c in new[] { "Black_knight", "White_knight", "King's_women_knight", "King's_Sentry" })
            Assert.Equal(1, Level(p, c));
        Assert.Equal(1, Level(p, "King's_knight"));
        Assert.Equal(1, Cards(p, "King's_knight"));
        Assert.Equal(20, N(p.Stored("item"), "gem"));
        Assert.Equal(5, N(p.Stored(GamePlayer.PublicInfo), "character_All_Level"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheRandomDrawNamesTheCharacterItGaveAndCostsCoinsOrGems()
    {
        GamePlayer p = Lobby(q => { q.Rows["item"]["coin"] = 6000; q.Rows["item"]["gem"] = 200; });
        var select = Get<Main_Server_Chr_Select>(); var main = Get<MainServer>();

        select.Shop_Random_normal();
        main.Shop_Chr_Coin();
        main.YesPurchase();
        // The draw ends asynchronously; random_check going false marks that it has finished, and
        // the asserts wait for that.
        Assert.True(ScenePlayer.RunUntil(() => !main.random_check, 2000));

        // The coin draw costs 5400: 6000 − 5400 leaves 600.
        Assert.Equal(600, N(p.Stored("item"), "coin"));
        JsonData levels = p.Stored(GamePlayer.Character)["character_Level"]["M"], cards = p.Stored("item")["character"]["M"];
        // Exactly one of the 13 characters must show the draw: index 2, which is owned at the
        // start, counts through a card count of 1, and every other index through a level of 1.
        // Single throws if none or several match. Menu row 17 + index names the drawn character.
        int drawn = Enumerable.Range(0, 13).Single(i => i == 2 ? N(cards, GamePlayer.Characters[i]) == 1 : N(levels, GamePlayer.Characters[i] + "_Level") == 1);
        Assert.Contains(Menu(17 + drawn), select.descriptionText.text);
        Assert.True(select.descriptionText.gameObject.activeSelf);
        Assert.True(MyLogs(p, "Purchase_Coin").Last()["data"]["Random"].ToString() == "True");

        // The same card's gem button: 180 gems, no coins.
        select.Shop_Random_normal();
        main.Shop_Chr_Gem();
        main.YesPurchase();
        Assert.True(ScenePlayer.RunUntil(() => !main.random_check, 2000));
        // The gem draw costs 180: 200 − 180 leaves 20, and the coins stay at 600.
        Assert.Equal(20, N(p.Stored("item"), "gem"));
        Assert.Equal(600, N(p.Stored("item"), "coin"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheQueenCostsFiftyStars()
    {
        // 49 stars against a price of 50 (shown in gem_Text), so the first try is refused with
        // menu row 187.
        GamePlayer p = Lobby(q => q.Rows["item"]["Star"] = 49);
        var select = Get<Main_Server_Chr_Select>(); var main = Get<MainServer>();

        select.Shop_Queen();
        Assert.Equal("50", select.gem_Text.text);
        main.Shop_Chr_Gem();
        main.YesPurchase();
        Assert.Equal(Menu(187), Popup.text);
        Assert.Equal(0, Level(p, "Queen"));

        // Sixty stars: the purchase leaves 10, marks Star_queen as 1, unlocks the Queen, and
        // leaves the gems at their starting 100.
        StoreAsStage(p, "item", "Star", 60);
        select.Shop_Queen();
        main.Shop_Chr_Gem();
        main.YesPurchase();
        JsonData item = p.Stored("item");
        Assert.Equal(10, N(item, "Star"));
        Assert.Equal(1, N(item, "Star_queen"));
        Assert.Equal(100, N(item, "gem"));
        Assert.Equal(1, Level(p, "Queen"));
        Assert.False(main.star_queen.activeSelf);
        Assert.Equal("x 10", Get<MainServer_Potion>().star_text.text);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    // ---------- characters ----------

    [Fact]
    public void TheCollectionShowsLevelsAndCountsAndGreysUnownedCharacters()
    {
        // Map edits a nested map of a row before the player is stored, so the lobby opens with
        // these levels and counts.
        Lobby(q => { q.Map("character", "character_Level")["King's_knight_Level"] = 3; q.Map("item", "character")["King's_knight"] = 2;
                     q.Map("character", "character_Level")["Merry_Level"] = 1; });
        var chr = Get<MainServer_Chr>();
        Assert.Equal("Lv 3", chr.king_knight_Lv_Text.text);
        Assert.Equal("2", chr.king_knight_Count_Text.text);
        // The owned Merry is drawn at full color, while the unowned Black knight is dimmed (0.22
        // red for the image, 0.28 for the back) and its level text is hidden.
        Assert.Equal(chr.back_home, chr.merry_Back_Image.color);
        Assert.Equal(1f, chr.merry_Image.color.r);
        Assert.Equal(0.22f, chr.black_knight_Image.color.r);
        Assert.Equal(0.28f, chr.black_knight_Back_Image.color.r);
        Assert.False(chr.black_knight_Lv_Text.gameObject.activeSelf);
        Assert.True(chr.merry_Lv_Text.gameObject.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheArrowsBrowseFromTheCurrentCharacterAndAnOwnedOneIsSelected()
    {
        GamePlayer p = Lobby(q => q.Map("character", "character_Level")["White_knight_Level"] = 1);
        var select = Get<Main_Server_Chr_Select>(); var main = Get<MainServer>();
        // The lobby opens on the current character, the King's knight.
        Assert.True(select.king_knight.activeSelf);

        // One Next from card index 2 gives 3. That character is not owned, so the button reads as
        // a purchase (menu row 102).
        select.Next_Arrow();
        Assert.Equal(3, (int)select.card_index);
        Assert.True(select.king_women_knigh.activeSelf);
        Assert.False(select.king_knight.activeSelf);
        Assert.Equal(Menu(102), select.chr_Change_Or_Purchase_Text.text);

        // Two steps back reach index 1, the owned White knight, whose button reads as a change
        // (menu row 73); Chr_Change then stores current_character 1.
        select.Previous_Arrow();
        select.Previous_Arrow();
        Assert.True(select.white_knight.activeSelf);
        Assert.Equal(Menu(73), select.chr_Change_Or_Purchase_Text.text);
        select.Chr_Change();
        Assert.Equal(1, N(p.Stored(GamePlayer.PublicInfo), "current_character"));
        Assert.Equal(Menu(177), Popup.text);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void LevelUpSpendsAsManyCardsAsTheLevel()
    {
        GamePlayer p = Lobby(q => q.Map("item", "character")["King's_knight"] = 2);
        var select = Get<Main_Server_Chr_Select>();
        // Read as cards held / cards needed for the next level: level 1 needs 1 card.
        Assert.Equal("2 / 1", select.chr_Count_Text.text);

        // 2 cards − 1 leaves 1 and gives level 2; the count then reads "1 / 2". Only the selected
        // character changes, so the Black knight stays at 0.
        select.Level_Up();
        Assert.Equal(2, Level(p, "King's_knight"));
        Assert.Equal(1, Cards(p, "King's_knight"));
        Assert.Equal(0, Level(p, "Black_knight"));
        Assert.StartsWith("Lv.2", select.level_Text.text);
        Assert.Equal("1 / 2", select.chr_Count_Text.text);
        Assert.Equal("Lv 2", Get<MainServer_Chr>().king_knight_Lv_Text.text);
        Assert.Contains("Dance", select.animator.triggersFired);
        Assert.Equal(2, N(p.Stored(GamePlayer.PublicInfo), "character_All_Level"));

        // One card for level 2: not enough.
        select.Level_Up();
        Assert.Equal(2, Level(p, "King's_knight"));
        Assert.Equal(1, Cards(p, "King's_knight"));
        Assert.Empty(ScenePlayer.Exceptions);

        // The overall board shows the new total.
        ScenePlayer.Load("Main1");
        ScenePlayer.RunFor(0.5f);
        Assert.Equal("2", Get<RankController>().bestTime.text);
    }

    // ---------- rewarded ads ----------

    [Fact]
    public void TheCoinAdPaysAndTheSlotWaitsTwoHours()
    {
        // Clears earlier reminders, so Single below finds only the one this ad schedules.
        NotificationManager.CancelAll();
        GamePlayer p = Lobby();
        var ad = Get<Main_Ad>(); var main = Get<MainServer>();
        Assert.Equal("AD", ad.coin_timer_text.text);

        // The shop is opened first so that the check after half a second shows the ad closed it.
        ad.shop.SetActive(true);
        ad.Ad_Coin_Click();
        int coin = N(p.Stored("item"), "coin");
        // The stored coin after the reward lands between 1500 and 3000.
        Assert.InRange(coin, 1500, 3000);
        // "{0:n0}" adds group separators, for example 2345 is shown as "2,345" in a culture that
        // uses commas.
        Assert.Equal(string.Format("{0:n0}", coin), main.coin_amount.text);
        // Right after the ad the two-hour wait shows as 01 : 59, because the seconds already gone
        // are dropped from the minutes.
        Assert.Equal("01 : 59", ad.coin_timer_text.text);
        JsonData log = MyLogs(p, "Ad_Log").Single()["data"];
        Assert.Equal("coin", log["What_Ad"].ToString());
        Assert.Equal(coin.ToString(), log["After_Coin"].ToString());
        // The coin slot's timestamp has moved from the row's initial value.
        Assert.NotEqual("1/5/2019 11:45:31 PM", p.Stored(GamePlayer.Ad)["ad_coin"]["S"].ToString());
        Assert.Equal(Menu(185), NotificationManager.Scheduled.Single().Title);
        ScenePlayer.RunFor(0.5f);
        Assert.False(ad.shop.activeSelf);

        // A second click inside the two hours pays nothing.
        ad.Ad_Coin_Click();
        Assert.Equal(coin, N(p.Stored("item"), "coin"));

        // Moves the server clock two hours ahead so the slot is due again; finally restores it for
        // the other tests on the shared server.
        Func<DateTime> clock = server.Server.Clock;
        try
        {
            server.Server.Clock = () => clock().AddHours(2);
            ad.Ad_Coin_Click();
            Assert.True(N(p.Stored("item"), "coin") >= coin + 500);
            Assert.Equal(2, MyLogs(p, "Ad_Log", 2).Length);
        }
        finally { server.Server.Clock = clock; }
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheGemHeartAndGiftBoxAdsPay()
    {
        // Hearts start at 0, which lets the heart ad be used.
        GamePlayer p = Lobby(q => q.Rows["item"]["heart"] = 0);
        var ad = Get<Main_Ad>();

        ad.Ad_Gem_Click();
        Assert.InRange(N(p.Stored("item"), "gem"), 120, 135);
        Assert.Equal("01 : 59", ad.gem_timer_text.text);

        ad.Ad_Heart_Click();
        // The heart ad sets the hearts to 3, shown as "3/5".
        Assert.Equal(3, N(p.Stored("item"), "heart"));
        Assert.Equal("3/5", Get<MainServer>().heart_amount.text);

        // The shield button gives the gift box; its slot waits one hour, shown as 00 : 59.
        ad.Ad_Shield_Click();
        ScenePlayer.RunFor(0.5f);
        Assert.Equal("00 : 59", ad.shield_timer_text.text);
        // Sorted ordinally, so upper case comes before lower case: "Gift_Box", "Heart", "gem".
        Assert.Equal(new[] { "Gift_Box", "Heart", "gem" }, MyLogs(p, "Ad_Log", 3).Select(l => l["data"]["What_Ad"].ToString()).OrderBy(w => w, StringComparer.Ordinal));
        Assert.Single(MyLogs(p, "Gift_Box"));
        Assert.NotEqual("1/5/2019 11:45:31 PM", p.Stored(GamePlayer.Ad)["ad_Shield"]["S"].ToString());

        // Hearts left: no heart ad.
        ad.Ad_Heart_Click();
        Assert.Equal(Menu(186), Popup.text);
        Assert.Equal(3, MyLogs(p, "Ad_Log", 3).Length);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheFirstVisitInsertsTheAdRowWithEverySlotReady()
    {
        // Removing the ad row before the player is stored makes the lobby insert it on its first
        // visit; every slot gets the same initial timestamp, and the timers read "AD", meaning
        // ready.
        GamePlayer p = Lobby(q => q.Rows.Remove(GamePlayer.Ad));
        JsonData row = p.Stored(GamePlayer.Ad);
        foreach (string slot in new[] { "ad_Heart", "ad_coin", "ad_gem", "ad_Shield" })
            Assert.Equal("1/5/2019 11:45:31 PM", row[slot]["S"].ToString());
        var ad = Get<Main_Ad>();
        Assert.Equal("AD", ad.coin_timer_text.text);
        Assert.Equal("AD", ad.shield_timer_text.text);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    // ---------- ranking ----------

    [Fact]
    public void TheBoardsShowMyRankTheTopTenThePodiumAndTheCounters()
    {
        string[] rivals = new string[3];
        for (int i = 0; i < 3; i++)
        {
            // k copies i so that each lambda uses its own index. The rivals' totals are 900003,
            // 900002 and 900001, all above the player's 900000, so the player ranks 4th.
            int k = i;
            rivals[i] = GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["character_All_Level"] = 900003 - k;
                q.Rows[GamePlayer.PublicInfo]["current_character"] = 13 + k; q.Rows[GamePlayer.PublicInfo]["stage_81_90"] = 1.5 + k; }).Nickname;
        }
        GamePlayer p = Lobby(q =>
        {
            q.Rows[GamePlayer.PublicInfo]["character_All_Level"] = 900000; q.Rows[GamePlayer.PublicInfo]["floor"] = 101;
            q.Rows[GamePlayer.PublicInfo]["stage_81_90"] = 65.5; q.Rows[GamePlayer.PublicInfo]["stage_91_100"] = 600.25;
            q.Rows["character"]["challenge_count"] = 8; q.Rows["character"]["Success_count"] = 3;
            q.Map("character", "challenge_success_count")["s81_90_challenge_Count"] = 4; q.Map("character", "challenge_success_count")["s81_90_success_Count"] = 1;
        });
        var rank = Get<RankController>(); var figures = Get<Rank_Animation>();

        Assert.Equal("4", rank.rank_TEXT.text);
        Assert.Equal(new[] { rivals[0], rivals[1], rivals[2], p.Nickname },
            new[] { rank.rank_1_nickname.text, rank.rank_2_nickname.text, rank.rank_3_nickname.text, rank.rank_4_nickname.text });
        Assert.Equal("900003", rank.rank_1_score.text);
        Assert.Equal("900000", rank.rank_4_score.text);
        Assert.Equal("4", rank.rank_4.text);
        Assert.Equal(rivals[0], rank.rank_1_nickname_UpPoistion.text);
        Assert.True(figures.king.activeSelf && figures.queen_2.activeSelf && figures.princess_3.activeSelf);
        Assert.Equal("8", rank.challenge_Count.text);
        // 3 successes out of 8 challenges is 37.50%.
        Assert.Equal("37.50%", rank.success_Probability.text);
        Assert.Equal("900000", rank.bestTime.text);

        // The stage 9 board ranks by stage_81_90 times in seconds: 65.5 is shown as 01:05:50 for
        // the best time and with "000" added on the board. Its counters give 1 success out of 4,
        // which is 25.00%.
        rank.Rank_Stage9();
        Assert.Equal("4", rank.rank_TEXT.text);
        Assert.Equal("00:01:50000", rank.rank_1_score.text);
        Assert.Equal("01:05:50000", rank.rank_4_score.text);
        Assert.Equal("01:05:50", rank.bestTime.text);
        Assert.Equal("25.00%", rank.success_Probability.text);

        rank.Rank_Stage10();
        // 600.25 seconds is shown as 10:00:25.
        Assert.Equal("10:00:25", rank.bestTime.text);
        // No time on stage 3: its label still reads "BEST TIME".
        rank.Rank_Stage3();
        Assert.Equal("00:00:00", rank.bestTime.text);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    // ---------- stage select and start ----------

    [Fact]
    public void TheFloorLightsTheChallengeStagesAndTheirBestTimes()
    {
        // On a device whose language writes 125,37 the server's 125.37 is still read as such.
        var culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes decimals with a comma. It is set only while the player and lobby load, then
        // restored, so later tests keep the original culture.
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        Lobby(q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 35; q.Rows[GamePlayer.PublicInfo]["stage_11_20"] = 125.37; });
        Thread.CurrentThread.CurrentCulture = culture;
        var stage = Get<MainServer_Stage>();
        Assert.Same(stage.sprites_Lock, stage.stage1_Icon.sprite);
        Assert.Same(stage.sprites_Star, stage.stage2_Icon.sprite);
        // 125.37 seconds is shown as 02:05:37. Only stage 2 has a stored time and the star sprite;
        // stages 1 and 3 keep the lock sprite.
        Assert.Equal("BEST TIME\n02:05:37", stage.stage2_BestTime.text);
        Assert.Same(stage.sprites_Lock, stage.stage3_Icon.sprite);
        Assert.Null(stage.stage4_Icon.sprite);
        Assert.Equal(stage.color_Outline_On, stage.stage3_Outline.color);
        Assert.NotEqual(stage.color_Outline_On, stage.stage4_Outline.color);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void AStoryFloorStartsTheStage()
    {
        // Floor 35 with Quest_State 1 passes the start checks tried in the theory below.
        Lobby(q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 35; q.Rows[GamePlayer.Quests]["Quest_State"] = 1; });
        var move = Get<LevelMove>();
        // Stroy_Down lowers the chosen floor from 35 to 34, and StartTop then loads Stage from
        // floor 34 as a story run (challenge_check false).
        move.Stroy_Down();
        Assert.Equal("34<color=#ffffff>/60</color>", move.story_text.text);
        move.StartTop();
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Stage", 500));
        Assert.Equal(34, (int)LevelMove.first_floor);
        Assert.False(LevelMove.challenge_check);
    }

    [Fact]
    public void AChallengeStageStartsFromItsFirstFloor()
    {
        Lobby(q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 35; q.Rows[GamePlayer.Quests]["Quest_State"] = 1; });
        // Stage 4 does not start from this floor. Stage 2 starts from floor 11 as a challenge.
        Get<LevelMove>().SetStage4();
        Assert.Equal("Main1", ScenePlayer.ActiveSceneName);
        Get<LevelMove>().SetStage2();
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Stage", 500));
        Assert.Equal(11, (int)LevelMove.first_floor);
        Assert.True(LevelMove.challenge_check);
    }

    [Fact]
    public void AChallengeRefusedForWantOfHeartsLeavesTheStoryStartAsItWas()
    {
        // With no hearts, MoveLevel opens the stage panel, and one second of scene time lets it
        // open before the stage buttons are pressed.
        Lobby(q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 61; q.Rows[GamePlayer.Quests]["Quest_State"] = 1; q.Rows["item"]["heart"] = 0; });
        var move = Get<LevelMove>();
        move.MoveLevel();
        ScenePlayer.RunFor(1f);
        move.SetStage2();
        Assert.Equal("<b><color=#C81E00>생명력</color>이 부족합니다</b>.", Popup.text);
        // The panel is closed again: the story start past floor 60 is refused for its own reason.
        move.MoveLevel();
        ScenePlayer.RunFor(1f);
        move.StartTop();
        Assert.Equal(Menu(214), Popup.text);
    }

    /// <summary>
    /// Each row gives the floor, Quest_State, hearts, and the expected menu row, where −1 stands
    /// for the hearts message. Floor 61 with quest 1 gives row 214, floor 35 with quest 0 gives row
    /// 5, and floor 35 with no hearts gives the hearts text.
    /// </summary>
    [Theory]
    [InlineData(61, 1, 5, 214)]
    [InlineData(35, 0, 5, 5)]
    [InlineData(35, 1, 0, -1)]
    public void NoStartPastFloorSixtyWithAQuestDueOrWithoutHearts(int floor, int quest, int hearts, int menu)
    {
        Lobby(q => { q.Rows[GamePlayer.PublicInfo]["floor"] = floor; q.Rows[GamePlayer.Quests]["Quest_State"] = quest; q.Rows["item"]["heart"] = hearts; });
        Get<LevelMove>().StartTop();
        // Four seconds give a scene load time to happen, so still being in Main1 shows the start
        // was refused.
        ScenePlayer.RunFor(4f);
        Assert.Equal("Main1", ScenePlayer.ActiveSceneName);
        Assert.Equal(menu < 0 ? "<b><color=#C81E00>생명력</color>이 부족합니다</b>." : Menu(menu), Popup.text);
    }

    // ---------- achievements and quests ----------

    [Fact]
    public void ABirdTierStartsPaysAtItsTargetAndTheNextBegins()
    {
        GamePlayer p = Lobby();
        var ach = Get<Achivement>(); var main = Get<MainServer>();
        // redOne is shown when the lobby opens.
        Assert.True(ach.redOne.activeSelf);

        // The first call starts tier 1: state 1, progress "0 / 10".
        ach.Challenge_Bird_Achivement_1();
        Assert.Equal(1, N(p.Stored(GamePlayer.Quests), "Bird_Achievements_State"));
        Assert.Equal("0 / 10", ach.bird_Achivement_1_progress_Text.text);

        StoreAsStage(p, GamePlayer.Quests, "Bird_Count", 9);
        // A count of 9 is below the target of 10, so the coins stay at their starting 1000.
        ach.Challenge_Bird_Achivement_1();
        Assert.Equal(1000, N(p.Stored("item"), "coin"));

        StoreAsStage(p, GamePlayer.Quests, "Bird_Count", 10);
        // At 10 the tier pays 500 (1000 → 1500), the count resets, and the state goes from 1 to 3,
        // which starts tier 2 with a target of 30.
        ach.Challenge_Bird_Achivement_1();
        JsonData row = p.Stored(GamePlayer.Quests);
        Assert.Equal(3, N(row, "Bird_Achievements_State"));
        Assert.Equal(0, N(row, "Bird_Count"));
        Assert.Equal(1500, N(p.Stored("item"), "coin"));
        Assert.Equal("1,500", main.coin_amount.text);
        Assert.Equal("0 / 30", ach.bird_Achivement_2_progress_Text.text);
        Assert.Equal("Challenge_Bird_Achivement_1", MyLogs(p, "Quest_Achievements").Single()["data"]["What_Achievement"].ToString());

        // A later tier is not ready yet.
        ach.Challenge_Bird_Achivement_4();
        Assert.Equal(Menu(3), Popup.text);
        Assert.Equal(3, N(p.Stored(GamePlayer.Quests), "Bird_Achievements_State"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void APoisonTierPaysAtItsTarget()
    {
        // The same pattern for tier 2: it is claimed at state 3 with 30 kills, pays 1000 coins
        // (1000 → 2000), and sets state 5, which starts tier 3 with a target of 50.
        GamePlayer p = Lobby(q => { q.Rows[GamePlayer.Quests]["Poison_Achievements_State"] = 3; q.Rows[GamePlayer.Quests]["Poison_Count"] = 30; });
        Get<Achivement>().Challenge_Poison_Achivement_2();
        JsonData row = p.Stored(GamePlayer.Quests);
        Assert.Equal(5, N(row, "Poison_Achievements_State"));
        Assert.Equal(2000, N(p.Stored("item"), "coin"));
        Assert.Equal("0 / 50", Get<Achivement>().poison_Achivement_3_progress_Text.text);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TheFirstVisitInsertsTheAchievementRow()
    {
        // Removing the quest row before the player is stored makes the lobby insert it with every
        // counter at 0.
        GamePlayer p = Lobby(q => q.Rows.Remove(GamePlayer.Quests));
        JsonData row = p.Stored(GamePlayer.Quests);
        foreach (string c in new[] { "Bird_Count", "Bird_Achievements_State", "Poison_Count", "Poison_Achievements_State", "Quest_State" })
            Assert.Equal(0, N(row, c));
    }

    [Fact]
    public void QuestOneIsAcceptedAndEachClearedQuestPaysOnce()
    {
        GamePlayer p = Lobby();
        var ach = Get<Achivement>(); var main = Get<MainServer>();

        // From state 0 the first call accepts quest 1, which sets state 1 and quest_check.
        ach.Challenge_Quest_1();
        Assert.Equal(1, N(p.Stored(GamePlayer.Quests), "Quest_State"));
        Assert.True(main.main_Server_Chr_Select.quest_check);

        // Each even state (2, 4, 6, 8, 10) marks quest 1 to 5 as cleared, and the matching call
        // pays that quest's reward.
        StoreAsStage(p, GamePlayer.Quests, "Quest_State", 2);
        ach.Challenge_Quest_1();
        Assert.Equal(1, Level(p, "Durabel"));
        Assert.Equal("Got <color=#E06000>" + Menu(29) + "</color> !", Popup.text);
        // A second claim of quest 1 adds no Durabel card, so the reward is paid only once.
        ach.Challenge_Quest_1();
        Assert.Equal(0, Cards(p, "Durabel"));

        StoreAsStage(p, GamePlayer.Quests, "Quest_State", 4);
        ach.Challenge_Quest_2();
        Assert.Equal(1, Level(p, "Duver"));
        Assert.True(main.review_check);

        StoreAsStage(p, GamePlayer.Quests, "Quest_State", 6);
        ach.Challenge_Quest_3();
        // Quest 3 pays 9000 coins: 1000 + 9000 gives 10000.
        Assert.Equal(10000, N(p.Stored("item"), "coin"));

        StoreAsStage(p, GamePlayer.Quests, "Quest_State", 8);
        ach.Challenge_Quest_4();
        Assert.Equal(1, Level(p, "Grand"));

        StoreAsStage(p, GamePlayer.Quests, "Quest_State", 10);
        ach.Challenge_Quest_5();
        // Quest 5 pays 350 gems (100 → 450) and leaves the state at 11. Single requires that this
        // player has exactly one Quest_Achievements log, the one with After_gem 450.
        Assert.Equal(450, N(p.Stored("item"), "gem"));
        Assert.Equal(11, N(p.Stored(GamePlayer.Quests), "Quest_State"));
        Assert.Equal("450", MyLogs(p, "Quest_Achievements").Single()["data"]["After_gem"].ToString());
        // The coins are still 10000, so quests 4 and 5 paid no coins.
        Assert.Equal(1000, N(p.Stored("item"), "coin") - 9000);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    // ---------- ads mediation consent ----------

    [Fact]
    public void TheConsentFlagReachesTheMediationClient()
    {
        // Both values are set and read back through the client, so a flag that never changes would
        // fail one of the two asserts.
        UnityAds.SetGDPRConsentMetaData(true);
        Assert.True(((UnityAdsClient)UnityAds.client).GDPRConsent);
        UnityAds.SetGDPRConsentMetaData(false);
        Assert.False(((UnityAdsClient)UnityAds.client).GDPRConsent);
    }
}
