// The stage scene (build index 5) from the start's list: death, revive and restart, a challenge clear,
// hearts on the stage, the birds, the floor quests, the tutorial and the ending.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BackEnd;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The xUnit collection keeps these tests serial on the shared ServerFixture, since they change
/// static LevelMove fields and the server clock.
/// </summary>
[Collection("server")]
public class GameStageProgressTests : IDisposable
{
    readonly ServerFixture server;

    public GameStageProgressTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// The static LevelMove fields and the server clock are put back after each test, because some
    /// tests set a challenge or pin the clock.
    /// </summary>
    public void Dispose()
    {
        LevelMove.challenge_check = false;
        LevelMove.first_floor = 0;
        server.Server.Clock = () => DateTime.UtcNow;
    }

    static T Get<T>() where T : class => ScenePlayer.Get<T>();
    /// <summary>
    /// Dialogue lines are compared with rows of the game's text tables, read from their "en"
    /// column.
    /// </summary>
    static string Data(int row) => GameManager.gameManager.data[row]["en"].ToString();
    static string Menu(int row) => GameManager.gameManager.menu[row]["en"].ToString();

    /// <summary>The player starts a story floor (the server's) or a challenge from its first floor.</summary>
    static Player Enter(bool challenge = false, int firstFloor = 0)
    {
        // These fields are static, so the values set here are still in place when the scene loads,
        // and Dispose clears them afterwards.
        LevelMove.challenge_check = challenge;
        LevelMove.first_floor = firstFloor;
        ScenePlayer.Load(5);
        ScenePlayer.RunFor(2f);
        Assert.Equal("Stage", ScenePlayer.ActiveSceneName);
        return Get<Player>();
    }

    /// <summary>Clears floors: the end of a floor (Cam1), then the corner trigger that turns the tower.</summary>
    static void Climb(int floors)
    {
        Player player = Get<Player>();
        // The four corner triggers are walked in this order, one per floor, by i % 4. For example,
        // the fifth floor (i = 4) uses RotatorColider again.
        var corners = new MonoBehaviour[] { Get<RotatorColider>(), Get<RotatorColider3>(), Get<RotatorColider2>(), Get<RotatorColider4>() };
        for (int i = 0; i < floors; i++)
        {
            // A "Cam1" contact on the player ends the floor, and a second of play lets the camera
            // move before the corner is touched.
            ScenePlayer.Trigger(player.gameObject, "Cam1");
            ScenePlayer.RunFor(1f);
            ScenePlayer.Trigger(corners[i % 4].gameObject, "Player");
            ScenePlayer.RunFor(1f);
        }
    }

    /// <summary>Taps through the open dialogue until it closes; returns each line as shown in full.</summary>
    static List<string> Talk()
    {
        TypeEffect typing = Get<TypeEffect>();
        var lines = new List<string>();
        while (typing.chat.activeInHierarchy)
        {
            // Each line must finish typing before it is recorded, so the full text is read. The
            // assertion fails if a line never finishes.
            Assert.True(ScenePlayer.RunUntil(() => typing.chatEnd, 1000));
            lines.Add(typing.GetComponent<Text>().text);
            // NextText2 advances the dialogue. The loop ends when the chat box hides after the
            // last line.
            typing.NextText2();
            ScenePlayer.RunFor(0.1f);
        }
        return lines;
    }

    /// <summary>A number column of the player's row, once the server holds the expected value (some writes land later).</summary>
    static string Stored(GamePlayer p, string table, string column, string expected)
    {
        string value = null;
        // SpinUntil gives up after 5 seconds. The last value read is still returned, so a failing
        // Assert.Equal shows the actual stored number.
        SpinWait.SpinUntil(() => (value = p.Stored(table)[column]["N"].ToString()) == expected, 5000);
        return value;
    }

    /// <summary>
    /// The server's logs of one type are kept when their owner is this player, and their data parts
    /// are returned. The method waits up to 5 seconds for at least atLeast entries and otherwise
    /// returns what it found.
    /// </summary>
    JsonData[] Logs(GamePlayer p, string type, int atLeast)
    {
        JsonData[] logs = null;
        SpinWait.SpinUntil(() => (logs = server.Server.Logs(type).Cast<JsonData>()
            .Where(l => l["owner"].ToString() == p.GamerInDate).Select(l => l["data"]).ToArray()).Length >= atLeast, 5000);
        return logs;
    }

    static void Die(Player player)
    {
        // Three and a half seconds cover the death and the opening of the revive popup.
        ScenePlayer.Trigger(player.gameObject, "fail");
        ScenePlayer.RunFor(3.5f);
    }

    // ---------- die, revive, restart, fall out ----------

    [Fact]
    public void AFallTakesAHeartAndAGemReviveBringsThePlayerBackOnceThenTheLobby()
    {
        GamePlayer p = GamePlayer.New(server);
        Player player = Enter();
        Item item = Get<Item>(); UI ui = Get<UI>();

        // Falling out at the bottom costs a heart, 5 → 4, shown and stored. After 3.5 s the revive
        // popup counts down by one each second.
        ScenePlayer.Trigger(Get<VeryBottomFailWall>().gameObject, "Player");
        Assert.Equal("x 4", item.current_life.text);
        Assert.Equal("4", Stored(p, GamePlayer.Item, "heart", "4"));
        ScenePlayer.RunFor(3.5f);
        Assert.True(ui.canvas2.gameObject.activeInHierarchy);
        int count = int.Parse(ScenePlayer.ActiveTexts()["PopUpUi.text"]);
        ScenePlayer.RunFor(1f);
        Assert.Equal(count - 1, int.Parse(ScenePlayer.ActiveTexts()["PopUpUi.text"]));

        // The gem revive restores 2 hp, closes the popup and costs 20 gems (100 → 80). It is still
        // logged as an Ad_Log entry named "Revival".
        item.GameSave_Gem();
        ScenePlayer.RunFor(0.5f);
        Assert.Equal(2f, (float)player.playerHp);
        Assert.False(ui.canvas2.gameObject.activeInHierarchy);
        Assert.Equal("80", Stored(p, GamePlayer.Item, "gem", "80"));
        Assert.Equal("Revival", Logs(p, "Ad_Log", 1)[0]["What_Ad"].ToString());
        // Twelve seconds later the player is still on the stage.
        ScenePlayer.RunFor(12f);
        Assert.Equal("Stage", ScenePlayer.ActiveSceneName);

        // A second death offers no revive popup and ends in the lobby, costing the next heart: 4 →
        // 3.
        Die(player);
        Assert.False(ui.canvas2.gameObject.activeInHierarchy);
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Main1", 500));
        Assert.Equal("3", Stored(p, GamePlayer.Item, "heart", "3"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void WithoutGemsTheCountdownEndsInTheLobbyWithTheFloorBonus()
    {
        // 19 gems are one short of the 20 a revive costs.
        GamePlayer p = GamePlayer.New(server, q => q.Rows[GamePlayer.Item]["gem"] = 19);
        Player player = Enter();
        Item item = Get<Item>();

        Die(player);
        Assert.Equal("x 50", ScenePlayer.ActiveTexts()["Item.floor_reward_Text"]);
        item.GameSave_Gem();
        Assert.True(item.gem_warnning.activeSelf);
        // The warning names gems, with the same word the gift box logs for gem rewards.
        Assert.Contains("보석", item.warning_Text.text);
        Assert.True(player.playerHp <= 0);
        // When the countdown ends, the lobby is loaded and only the floor bonus is kept: 1000 + 50
        // = 1050 coins, with the gems untouched.
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Main1", 800));
        Assert.Equal("19", p.Stored(GamePlayer.Item)["gem"]["N"].ToString());
        Assert.Equal("1050", p.Stored(GamePlayer.Item)["coin"]["N"].ToString());
    }

    [Fact]
    public void AgainRestartsTheFloorWhileHeartsRemainAndAgainAndAgain2RefuseWithout()
    {
        // The player starts on floor 3 with 2 hearts. Dying costs one, leaving 1.
        GamePlayer p = GamePlayer.New(server, q => { q.Rows[GamePlayer.Item]["heart"] = 2; q.Rows[GamePlayer.PublicInfo]["floor"] = 3; });
        Die(Enter());
        Item item = Get<Item>();
        Assert.Equal("1", Stored(p, GamePlayer.Item, "heart", "1"));

        // Again reloads the stage, which gives a new Item instance. The run restarts on floor 3
        // with one heart showing.
        item.Again();
        Assert.True(ScenePlayer.RunUntil(() => Get<Item>() != item, 300));
        ScenePlayer.RunFor(2f);
        Assert.Equal(3, (int)LevelMove.first_floor);
        Assert.Equal("3F", Get<Item>().current_Floor.text);
        Assert.Equal("x 1", Get<Item>().current_life.text);

        // At 0 hearts, both Again and Again2 are refused: the scene stays the same and the fade
        // never shows.
        Die(Get<Player>());
        item = Get<Item>();
        Assert.Equal("0", Stored(p, GamePlayer.Item, "heart", "0"));
        item.Again();
        item.Again2();
        ScenePlayer.RunFor(3f);
        Assert.Same(item, Get<Item>());
        Assert.False(item.fade.gameObject.activeSelf);
    }

    [Fact]
    public void AFailWallTakesTheCameraDownFourFloors()
    {
        // From floor 9, FailWall4 drops the camera four floors, 9 - 4 = 5, and the player is
        // grounded again.
        GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 9);
        Player player = Enter();

        ScenePlayer.Trigger(Get<FailWall4>().gameObject, "Player");
        Assert.Equal(33.709f, Get<CamraTracking>().targetPosition.y, 3);
        Assert.Equal("5F", Get<Item>().current_Floor.text);
        Assert.True(player.groundCheck);
    }

    // ---------- clear a challenge ----------

    [Fact]
    public void ClearingAChallengeShowsTheTimeAndRewardAndMoveMainRecordsThem()
    {
        // The player has reached floor 15, so the challenge from floor 11 can be played.
        GamePlayer p = GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 15);
        Player player = Enter(true, 11);
        Item item = Get<Item>();

        Climb(10);
        ScenePlayer.Trigger(player.gameObject, "Cam1");
        ScenePlayer.RunFor(3f);
        Assert.True(Get<ClearPopup>().gameObject.activeSelf);
        // Each floor climbed runs 1 + 1 seconds, so 10 floors take about 20 s of the timer, hence
        // the range 20–25.
        float time = item.timer.timeCount;
        Assert.InRange(time, 20f, 25f);
        // The clear time reads minutes:seconds:hundredths. For 21.37 s, (int) gives 21, "#.00" of
        // the fraction gives ".37" and Substring(1) drops the dot, so the text is "00:21:37".
        Assert.Equal(string.Format("00:{0:00}:{1}", (int)time, (time % 1).ToString("#.00").Substring(1)), item.clearTime_Text.text);
        // With no earlier record, the clear is the best time and the "new" mark shows. The reward
        // is 2440 coins.
        Assert.Equal("BEST " + item.clearTime_Text.text, item.bestTime_Text.text);
        Assert.True(item.new_text.gameObject.activeSelf);
        Assert.Equal("x 2440", item.reward_Text.text);

        // The ad doubles the reward, 2440 → 4880, and Ad_Log records both values.
        item.Ad_Coin_Reward_x2();
        ScenePlayer.RunFor(1f);
        Assert.Equal("x 4880", item.reward_Text.text);
        JsonData log = Logs(p, "Ad_Log", 1)[0];
        Assert.Equal("2440", log["Previous_Reward"].ToString());
        Assert.Equal("4880", log["After_Reward"].ToString());

        // MoveMain writes the counts and the best time of the 11–20 challenge and pays the reward:
        // 1000 + 4880 = 5880 coins.
        Get<ClearPopup>().MoveMain();
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Main1", 300));
        JsonData character = p.Stored(GamePlayer.Character);
        Assert.Equal("1", character["challenge_success_count"]["M"]["s11_20_success_Count"]["N"].ToString());
        Assert.Equal("1", character["challenge_success_count"]["M"]["s11_20_challenge_Count"]["N"].ToString());
        Assert.Equal("1", character["Success_count"]["N"].ToString());
        Assert.Equal(time, float.Parse(p.Stored(GamePlayer.PublicInfo)["stage_11_20"]["N"].ToString()), 3);
        Assert.Equal("5880", p.Stored(GamePlayer.Item)["coin"]["N"].ToString());
    }

    [Fact]
    public void TheLastChallengeEndsAtItsPopupAndAnUnbeatenBestTimeStays()
    {
        // A kept best time of 10 s shows as "BEST 00:10:00". A clear of about 20 s cannot beat it.
        GamePlayer p = GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 61; q.Rows[GamePlayer.PublicInfo]["stage_51_60"] = 10; });
        Player player = Enter(true, 51);
        Item item = Get<Item>();
        Assert.Equal("BEST 00:10:00", item.bestTime_Text.text);

        Climb(10);
        // After the last floor of the last challenge, the player stays on the stage until
        // MoveMain.
        Assert.Equal("Stage", ScenePlayer.ActiveSceneName);
        ScenePlayer.Trigger(player.gameObject, "Cam1");
        ScenePlayer.RunFor(3f);
        Assert.Equal("Stage", ScenePlayer.ActiveSceneName);
        Assert.Equal("BEST 00:10:00", item.bestTime_Text.text);
        Assert.False(item.new_text.gameObject.activeSelf);
        // The best time is kept, the new mark stays hidden, and the reward 6040 makes 1000 + 6040
        // = 7040 coins.
        Assert.Equal("x 6040", item.reward_Text.text);

        Get<ClearPopup>().MoveMain();
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Main1", 300));
        Assert.Equal("1", p.Stored(GamePlayer.Character)["challenge_success_count"]["M"]["s51_60_success_Count"]["N"].ToString());
        Assert.Equal("10", p.Stored(GamePlayer.PublicInfo)["stage_51_60"]["N"].ToString());
        Assert.Equal("7040", p.Stored(GamePlayer.Item)["coin"]["N"].ToString());
    }

    // ---------- hearts ----------

    [Fact]
    public void TheStageRefillsHeartsFromTheSaveTimeCountsDownAndAnAdGivesHearts()
    {
        // The clock is pinned to a whole second, so save_time strings written with seconds compare
        // exactly with the server's time.
        DateTime now = DateTime.UtcNow;
        now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        server.Server.Clock = () => now;
        DateTime serverNow = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        GamePlayer p = GamePlayer.New(server, q =>
        {
            q.Rows[GamePlayer.Item]["heart"] = 0; q.Rows[GamePlayer.Item]["s_heart"] = 1;
            // Fifteen minutes since save_time refills one heart and moves save_time forward 10
            // minutes, to 5 minutes ago. The stage shows heart 1 + s_heart 1 = 2.
            q.Rows[GamePlayer.Item]["save_time"] = serverNow.AddMinutes(-15).ToString();
        });
        Player player = Enter();
        Item item = Get<Item>(); Life_Script life = Get<Life_Script>();

        Assert.Equal("x 2", item.current_life.text);
        Assert.Equal("1", Stored(p, GamePlayer.Item, "heart", "1"));
        Assert.Equal(serverNow.AddMinutes(-5).ToString(), p.Stored(GamePlayer.Item)["save_time"]["S"].ToString());
        // The countdown to the next heart is visible and changes while time runs.
        string shown = life.life_time_text.text;
        Assert.True(life.life_time_text.gameObject.activeInHierarchy);
        ScenePlayer.RunFor(2f);
        Assert.NotEqual(shown, life.life_time_text.text);

        // The death leaves one shown heart. The ad adds two, 1 → 3, as the log's Previous_Heart
        // and After_Heart record.
        Die(player);
        Assert.Equal("x 1", item.current_life.text);
        Assert.True(Get<PopUpUi>().ad_life.activeSelf);
        item.Ad_life();
        Assert.Equal("x 3", item.current_life.text);
        Assert.Equal("3", p.Stored(GamePlayer.Item)["heart"]["N"].ToString());
        Assert.Contains("3", item.warning_Text.text);
        JsonData log = Logs(p, "Ad_Log", 1)[0];
        Assert.Equal("Heart_stage", log["What_Ad"].ToString());
        Assert.Equal("1", log["Previous_Heart"].ToString());
        Assert.Equal("3", log["After_Heart"].ToString());

        // The stage shows heart plus s_heart: 2 + 1 = 3.
        GamePlayer.New(server, q => { q.Rows[GamePlayer.Item]["heart"] = 2; q.Rows[GamePlayer.Item]["s_heart"] = 1; });
        Enter();
        Assert.Equal("x 3", Get<Item>().current_life.text);
    }

    [Fact]
    public void AHeartSpentOnTheStageStaysSpentWhenTheCountdownRefills()
    {
        DateTime now = DateTime.UtcNow;
        now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        server.Server.Clock = () => now;
        DateTime serverNow = DateTime.Parse(Backend.Utils.GetServerTime().GetReturnValuetoJSON()["utcTime"].ToString());
        GamePlayer p = GamePlayer.New(server, q =>
        {
            q.Rows[GamePlayer.Item]["heart"] = 3; q.Rows[GamePlayer.Item]["s_heart"] = 0;
            // With the ten-minute step seen in the previous test, save_time sits 12 seconds before
            // the next heart is due.
            q.Rows[GamePlayer.Item]["save_time"] = serverNow.AddSeconds(-588).ToString();
        });
        Player player = Enter();
        Item item = Get<Item>();
        Die(player);
        // The death spends a heart, 3 → 2, and the gem revive lets the run go on.
        Assert.Equal("2", Stored(p, GamePlayer.Item, "heart", "2"));
        item.GameSave_Gem();

        // The next heart falls due while the player climbs on.
        server.Server.Clock = () => now.AddSeconds(15);
        // 588 + 15 = 603 seconds passes the due time, so the countdown adds one heart to the 2
        // that remain, making 3.
        ScenePlayer.RunFor(10f);
        Assert.Equal("x 3", item.current_life.text);
        Assert.Equal("3", Stored(p, GamePlayer.Item, "heart", "3"));
    }

    // ---------- the birds ----------

    [Fact]
    public void EachBirdTouchedOnTheStageCountsOnTheLobbysBirdTier()
    {
        // With the bird quest state set to 1, each touched bird adds to the stored Bird_Count.
        GamePlayer p = GamePlayer.New(server, q => q.Rows[GamePlayer.Quests]["Bird_Achievements_State"] = 1);
        Enter();
        ObjectPool pool = Get<ObjectPool>();
        Assert.True(pool.red_Bird.activeInHierarchy && pool.blue_Bird.activeInHierarchy);
        // Each touch saves the count with a callback write; the birds sit apart, so one lands before the next.
        ScenePlayer.Trigger(pool.red_Bird, "Player");
        Assert.False(pool.red_Bird.activeSelf);
        Assert.Equal("1", Stored(p, GamePlayer.Quests, "Bird_Count", "1"));
        ScenePlayer.Trigger(pool.blue_Bird, "Player");
        Assert.Equal("2", Stored(p, GamePlayer.Quests, "Bird_Count", "2"));

        ScenePlayer.Load("Main1");
        ScenePlayer.Frames(30);
        // The lobby's first bird tier shows the two counted birds out of 10.
        Assert.Equal("2 / 10", Get<Achivement>().bird_Achivement_1_progress_Text.text);
    }

    // ---------- the quest NPC ----------

    [Fact]
    public void OnFloor12TheRescuedNpcTalksAndTheQuestIsWrittenCleared()
    {
        // Floor 12 with Quest_State 1 is where the NPC waits to be rescued.
        GamePlayer p = GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 12; q.Rows[GamePlayer.Quests]["Quest_State"] = 1; });
        Player player = Enter();
        Npc npc = Get<Npc>();
        Assert.True(npc.gameObject.activeInHierarchy);

        // Touching the rock frees the NPC, opens the dialogue under the speaker name from menu row
        // 29 and holds the player in the quest.
        ScenePlayer.Trigger(Get<Rock>().gameObject, "Player");
        Assert.True(npc.rescueCheck);
        Assert.True(player.quest_Check);
        Assert.Equal(Menu(29), Get<TypeEffect>().sentry.text);
        List<string> lines = Talk();
        // The dialogue runs over data rows 27 to 32, that is six lines, and ends by writing
        // Quest_State 2.
        Assert.Equal(Enumerable.Range(27, 6).Select(Data), lines);
        Assert.Equal(p.Nickname, Get<Quest_Stage>().nickname.text);
        Assert.False(player.quest_Check);
        Assert.Equal("2", p.Stored(GamePlayer.Quests)["Quest_State"]["N"].ToString());
    }

    [Fact]
    public void TheNpcWaitsOnlyWhileItsQuestIsOpenAndOutsideChallenges()
    {
        // On floor 37 with Quest_State 3, the NPC talks again. Its first line starts with the
        // player's nickname and the quest moves to state 4.
        GamePlayer p = GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 37; q.Rows[GamePlayer.Quests]["Quest_State"] = 3; });
        Enter();
        Assert.True(Get<Npc>().gameObject.activeInHierarchy);
        ScenePlayer.Trigger(Get<Rock>().gameObject, "Player");
        Assert.Equal(p.Nickname + "님 " + Data(33), Talk()[0]);
        Assert.Equal("4", p.Stored(GamePlayer.Quests)["Quest_State"]["N"].ToString());

        // Quest_State 2 on floor 12 means that floor's quest is done, so no NPC appears.
        GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 12; q.Rows[GamePlayer.Quests]["Quest_State"] = 2; });
        Enter();
        Assert.False(Get<Npc>().gameObject.activeInHierarchy);

        GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 15; q.Rows[GamePlayer.Quests]["Quest_State"] = 1; });
        // A challenge reaches floor 12 with the quest still at 1, yet no NPC appears there.
        Enter(true, 11);
        Climb(1);
        Assert.Equal("12F", Get<Item>().current_Floor.text);
        Assert.False(Get<Npc>().gameObject.activeInHierarchy);
    }

    // ---------- the tutorial floors ----------

    [Fact]
    public void TheTutorialBoxesOnFloors1To4OpenTheirDialogueArrowsAndPotion()
    {
        GamePlayer.New(server);
        Enter();
        Tutorial_Stage1 tutorial = Get<Tutorial_Stage1>(); TypeEffect typing = Get<TypeEffect>(); Item item = Get<Item>();
        // The tutorial boxes are one pooled array that each floor lays out again.
        GameObject[] boxes = Get<ObjectPool>().tutorial_box;
        Assert.True(tutorial.joyStick_Controller.gameObject.activeSelf);
        var lines = new List<string>();

        // The player walks into each box the floor lays; a box opens its step once and switches off.
        ScenePlayer.Trigger(boxes[0], "Player");
        Assert.False(boxes[0].activeSelf);
        Assert.True(typing.chat.activeSelf);
        ScenePlayer.RunFor(1.2f);
        Assert.True(typing.map.activeSelf);
        lines.AddRange(Talk());
        ScenePlayer.Trigger(boxes[1], "Player");
        lines.AddRange(Talk());
        Assert.False(tutorial.joyStick_Controller.gameObject.activeSelf);
        ScenePlayer.Trigger(boxes[2], "Player");
        Assert.True(tutorial.signal_Arrow.activeSelf);
        lines.AddRange(Talk());
        // Floors 2, 3 and 4 lay 2, 3 and 1 boxes; floor 1 had three. The direction arrow is gone
        // once each new floor starts.
        for (int floor = 2; floor <= 4; floor++)
        {
            Climb(1);
            Assert.False(tutorial.signal_Arrow.activeSelf);
            for (int box = 0; box < (floor == 2 ? 2 : floor == 3 ? 3 : 1); box++)
            {
                Assert.True(boxes[box].activeInHierarchy);
                ScenePlayer.Trigger(boxes[box], "Player");
                lines.AddRange(Talk());
                // The potion step runs when its box has been reached. It shows an arrow with one
                // shield in hand, then a second arrow, each with its own dialogue.
                if (tutorial.potion_Tutorial_Check)
                {
                    Assert.True(tutorial.upDownArrow.activeSelf);
                    Assert.Equal("1", item.shield_text.text);
                    tutorial.PotionTutorial();
                    lines.AddRange(Talk());
                    Assert.True(tutorial.upDownArrow2.activeSelf);
                    tutorial.PotionTutorial2();
                    lines.AddRange(Talk());
                }
            }
        }
        // All boxes together show data rows 12 to 26 in order and leave the typing counter at 44.
        Assert.Equal(Enumerable.Range(12, 15).Select(Data), lines);
        Assert.Equal(44, (int)typing.textNumber);
        Assert.False(Get<Player>().quest_Check);
    }

    [Fact]
    public void ATutorialStartedOnFloor4OpensOnItsOwnLineAndFloor5HasNone()
    {
        // Starting on floor 4, the first box opens at rows 25 and 26, the last two rows of the
        // tutorial.
        GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 4);
        Enter();
        ScenePlayer.Trigger(Get<ObjectPool>().tutorial_box[0], "Player");
        Assert.Equal(new[] { Data(25), Data(26) }, Talk());

        GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 5);
        Enter();
        // From floor 5 on, the tutorial script is disabled and its joystick controller stays
        // hidden.
        Assert.False(Get<Tutorial_Stage1>().enabled);
        Assert.False(Get<Tutorial_Stage1>().joyStick_Controller.gameObject.activeSelf);
    }

    // ---------- the ending ----------

    [Fact]
    public void OnFloor99TheFarewellRunsItsCutscenesAndShowsTheClearBox()
    {
        // Floor 99 with Quest_State 7 is where the ending starts; it moves the quest to 8.
        GamePlayer p = GamePlayer.New(server, q => { q.Rows[GamePlayer.PublicInfo]["floor"] = 99; q.Rows[GamePlayer.Quests]["Quest_State"] = 7; });
        Enter();
        Scene1_Ending ending = Get<Scene1_Ending>(); TypeEffect typing = Get<TypeEffect>();

        // Touching the ending rock switches the music to ending_music_2 and opens the first
        // dialogue. That dialogue brings in the second character and the black knight, and a
        // second dialogue follows on its own.
        ScenePlayer.Trigger(GameObject.Find("EndingRock"), "Player");
        Assert.Same(ending.ending_music_2, ending.background_music.clip);
        List<string> lines = Talk();
        Assert.True(ending.second_chr.activeSelf);
        Assert.True(ending.black_knight.activeSelf);
        Assert.True(ScenePlayer.RunUntil(() => typing.chat.activeInHierarchy, 1000));
        Assert.True(ending.princess2.activeSelf);
        lines.AddRange(Talk());
        Assert.Equal(Menu(161), Get<UI>().floorText.text);
        Assert.False(ending.npc_player.gameObject.activeSelf);

        // The two Rock2 triggers each open one of the last two dialogues. The first one also
        // brings the player's NPC back into view.
        Rock2[] triggers = UnityEngine.Object.FindObjectsOfType<Rock2>();
        ScenePlayer.Trigger(triggers[0].gameObject, "Player");
        Assert.True(ending.npc_player.gameObject.activeSelf);
        lines.AddRange(Talk());
        ScenePlayer.Trigger(triggers[1].gameObject, "Player");
        lines.AddRange(Talk());
        // The whole ending shows data rows 53 to 77, 25 lines, and finishes with the clear box.
        Assert.Equal(Enumerable.Range(53, 25).Select(Data), lines);
        Assert.True(ending.clearbox.activeSelf);
        Assert.Equal("8", p.Stored(GamePlayer.Quests)["Quest_State"]["N"].ToString());
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
