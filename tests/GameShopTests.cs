// The lobby's shop, in-app purchases, gift box, nickname change and statistics reset.
using System;
using System.Collections.Generic;
using System.Linq;
using BackEnd;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The xUnit collection runs these tests one after another on the shared ServerFixture, because
/// payment flags and the clock are global.
/// </summary>
[Collection("server")]
public class GameShopTests : IDisposable
{
    readonly ServerFixture server;

    public GameShopTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// After each test, the store's StandIn_Paid flag and the server's Paid flag are cleared and
    /// the clock frozen by GameH.Freeze is thawed. Every test therefore starts unpaid and on live
    /// time.
    /// </summary>
    public void Dispose()
    {
        StandardPurchasingModule.StandIn_Paid = false;
        server.Server.Paid = false;
        GameH.Thaw();
    }

    /// <summary>
    /// The stored row keeps each value under a type key (N for numbers, M for maps, S for strings).
    /// This reads a number column of the item row as text.
    /// </summary>
    static string N(GamePlayer p, string column) { return p.Stored("item")[column]["N"].ToString(); }

    // The shop's two steps: the product's button, then Yes in the confirm popup.
    static void Buy(MainServer main, Action product)
    {
        product();
        main.Confirm_Purchase_Intention();
        Assert.Equal("Buy this item?", main.CheckPurchasePopUp_Text.text);
        main.YesPurchase();
    }

    [Fact]
    public void GemsBuyCoinsHeartsAndShields()
    {
        // The player starts with 500 gems and, as the coin count shows, 1000 coins.
        var p = GamePlayer.New(server, q => q.Rows["item"]["gem"] = 500);
        var main = GameH.Lobby();

        // 3000 coins cost 100 gems: 500 - 100 = 400 gems and 1000 + 3000 = 4000 coins, shown with
        // a thousands separator as "4,000". Each gem purchase writes a Purchase_Gem log with the
        // gems before and after.
        Buy(main, main.Shop_Coin_3000);
        Assert.Equal("400", N(p, "gem"));
        Assert.Equal("4000", N(p, "coin"));
        Assert.Equal("4,000", GameH.Text("MainServer.coin_amount"));
        Assert.Equal("Purchase complete", GameH.Text("MainServer.waringText"));
        var log = GameH.Logs("Purchase_Gem", p).Single();
        Assert.Equal("coin", log["What_Purchase"].ToString());
        Assert.Equal("500", log["Previous_Gem"].ToString());
        Assert.Equal("400", log["After_Gem"].ToString());

        // The label adds the default 5 hearts to the stored s_heart: 5 + 15 = 20, shown over the
        // cap of 5.
        Buy(main, main.Shop_heart_1);
        Assert.Equal("15", N(p, "s_heart"));
        Assert.Equal("20/5", GameH.Text("MainServer.heart_amount"));

        Buy(main, main.Shop_Shield_5);
        // Shields live in a nested map, item.M.Shield.N, rather than in a column of their own.
        Assert.Equal("5", p.Stored("item")["item"]["M"]["Shield"]["N"].ToString());
        Assert.Equal("x 5", GameH.Text("MainServer_Potion.shield_text"));
        // The heart and the shields together cost 200 of the remaining 400 gems. The three
        // purchases leave three Purchase_Gem entries.
        Assert.Equal("200", GameH.Text("MainServer.gem_amount"));
        Assert.Equal(3, GameH.Logs("Purchase_Gem", p, 3).Length);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void TooFewGemsOrUnlimitedLifeBuyNothing()
    {
        // 250 gems are too few for 20 shields. Unlimited_Life = 1 makes a heart purchase
        // pointless, and the shop refuses it before the confirm popup opens.
        var p = GamePlayer.New(server, q => { q.Rows["item"]["gem"] = 250; q.Rows["item"]["Unlimited_Life"] = 1; });
        var main = GameH.Lobby();
        Buy(main, main.Shop_Shield_20);
        Assert.Equal("Not enough gems", GameH.Text("MainServer.waringText"));
        Assert.Equal("250", N(p, "gem"));
        Assert.Equal("0", p.Stored("item")["item"]["M"]["Shield"]["N"].ToString());

        // The warning is hidden so the next check reads the refusal this click opens.
        main.warningPopUp.SetActive(false);
        main.Shop_heart_1();
        Assert.Equal("Unlimited life is already yours", GameH.Text("MainServer.waringText"));
        Assert.False(main.CheckPurchasePopUp.activeSelf);
        // Neither refusal charged anything, so there is no Purchase_Gem entry.
        Assert.Empty(GameH.Logs("Purchase_Gem", p, 0));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void InAppPurchasesGrantOnlyWhenPaidAndTheReceiptChecks()
    {
        var p = GamePlayer.New(server);
        var main = GameH.Lobby();
        var iap = ScenePlayer.Get<IAPManager>();

        // The store reports no payment, so nothing is granted and nothing is logged; the gems stay
        // at the starting 100.
        iap.Buy(IAPManager.Gem_100);
        Assert.Equal("100", N(p, "gem"));
        Assert.Empty(GameH.Logs("InAPP_Gem_Log", p, 0));

        // Paid at the store, but the game server finds no payment for the receipt.
        StandardPurchasingModule.StandIn_Paid = true;
        iap.Buy(IAPManager.Gem_100);
        Assert.Equal("100", N(p, "gem"));
        // A store payment the game server cannot match is refused and logged with hack set to
        // True.
        Assert.Equal("True", GameH.Logs("InAPP_Gem_Log", p).Single()["hack"].ToString());

        // Once both flags are true, the purchase grants: 100 + 100 = 200. The second InAPP_Gem_Log
        // entry records After_Gem 200.
        server.Server.Paid = true;
        iap.Buy(IAPManager.Gem_100);
        Assert.Equal("200", N(p, "gem"));
        Assert.Equal("200", GameH.Text("MainServer.gem_amount"));
        Assert.Equal("Purchase complete", GameH.Text("MainServer.waringText"));
        Assert.Equal("200", GameH.Logs("InAPP_Gem_Log", p, 2)[1]["After_Gem"].ToString());

        // The Unlimited_Life pack also brings 300 gems: 200 + 300 = 500. It sets the flag, shows
        // hearts as "Full" and hides its shop button. The check waits for four log entries and
        // reads the fourth.
        iap.Buy(IAPManager.Unlimited_Life);
        Assert.Equal("500", N(p, "gem"));
        Assert.Equal("1", N(p, "Unlimited_Life"));
        Assert.Equal("Full", GameH.Text("MainServer.heart_amount"));
        Assert.False(main.shop_Unlimited_Life.activeSelf);
        Assert.Equal("True", GameH.Logs("InAPP_Gem_Log", p, 4)[3]["Unlimited_Life"].ToString());

        // Remove_Ad adds 200 gems (500 + 200 = 700), sets its flag and hides its button.
        iap.Buy(IAPManager.Remove_Ad);
        Assert.Equal("700", N(p, "gem"));
        Assert.Equal("1", N(p, "Remove_Ad"));
        Assert.False(main.shop_Remove_Ad.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void OnTheStageUnlimitedLifeIsGrantedOnlyWhenPaid()
    {
        var p = GamePlayer.New(server);
        ScenePlayer.Load("Stage");
        ScenePlayer.RunFor(2f);
        var iap = ScenePlayer.Get<IAPManager>();

        // Unpaid, the stage's purchase does not even create the Unlimited_Life key.
        iap.Buy(IAPManager.Unlimited_Life);
        Assert.False(p.Stored("item").Keys.Contains("Unlimited_Life"));
        Assert.Equal("100", N(p, "gem"));

        // A chained assignment sets both the store flag and the server flag to true.
        StandardPurchasingModule.StandIn_Paid = server.Server.Paid = true;
        iap.Buy(IAPManager.Unlimited_Life);
        Assert.Equal("1", N(p, "Unlimited_Life"));
        // The stage pays the same 300 gems as the lobby (100 + 300 = 400) and hides the life
        // counter.
        Assert.Equal("400", N(p, "gem"));
        Assert.False(ScenePlayer.Get<Item>().current_life.gameObject.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void MonthGemPaysFiveHundredThenSixtyADay()
    {
        // Freeze fixes game time at t0, and Dispose thaws it.
        DateTime t0 = GameH.Freeze();
        var p = GamePlayer.New(server, q => q.Rows["Public_Info"]["floor"] = 12);
        var main = GameH.Lobby();
        StandardPurchasingModule.StandIn_Paid = server.Server.Paid = true;
        ScenePlayer.Get<IAPManager>().Buy(IAPManager.Month_Gem);
        // The month pack pays 500 gems at once (100 + 500 = 600). It hides its shop button and
        // keeps t0 as month_save_time in the game's time format.
        Assert.Equal("600", N(p, "gem"));
        Assert.False(main.shop_Month_Gem.activeSelf);
        var month = p.Stored("item")["Month_Gem"]["M"];
        Assert.Equal(GameH.GameTime(t0), month["month_save_time"]["S"].ToString());

        // The next day the lobby pays the day's 60 gems, once.
        server.Server.Clock = () => t0.AddDays(1).AddMinutes(1);
        // A day and a minute later, opening the lobby pays the day's 60 gems (600 + 60 = 660),
        // moves month_current_time to the new time and writes one Month_Gem_Log.
        main = GameH.Lobby();
        Assert.Equal("660", N(p, "gem"));
        Assert.Equal("660", GameH.Text("MainServer.gem_amount"));
        Assert.Equal(GameH.GameTime(t0.AddDays(1).AddMinutes(1)), p.Stored("item")["Month_Gem"]["M"]["month_current_time"]["S"].ToString());
        Assert.Equal("660", GameH.Logs("Month_Gem_Log", p).Single()["After_Gem"].ToString());
        // The day's reward popup appears after some frames, not at once.
        ScenePlayer.Frames(60);
        Assert.True(main.day_Reward_Gem.activeSelf);
        Assert.Equal("Package gems: 60 received", GameH.Text("MainServer.day_Reward_Text"));
        // Opening the lobby again at the same clock pays nothing, because month_current_time
        // already holds this day.
        GameH.Lobby();
        Assert.Equal("660", N(p, "gem"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void GiftBoxTakesTenStarsForOneReward()
    {
        // A box costs 10 stars, so 9 stars are refused and the count stays at 9.
        var p = GamePlayer.New(server, q => q.Rows["item"]["Star"] = 9);
        var main = GameH.Lobby();
        Assert.Equal("9 / 10", GameH.Text("Main_Server_Gift.gift_box_text"));
        main.Gift_Box();
        Assert.Equal("Not enough stars", GameH.Text("MainServer.waringText"));
        Assert.Equal("9", N(p, "Star"));

        // Five boxes (this seed rolls each kind once): each takes 10 stars and adds its reward to one column.
        p = GamePlayer.New(server, q => q.Rows["item"]["Star"] = 50);
        main = GameH.Lobby();
        Assert.Equal("50 / 10", GameH.Text("Main_Server_Gift.gift_box_text"));
        // The number of boxes that can be opened is 50 / 10 = 5.
        Assert.Equal("5", GameH.Text("Main_Server_Gift.over_number"));
        // This maps the reward kind a Gift_Box log names in "what" onto the wallet column that
        // reward changes.
        var columns = new Dictionary<string, string> { ["쉴드"] = "Shield", ["보석"] = "gem", ["코인"] = "coin", ["스타"] = "Star", ["생명력"] = "s_heart" };
        // Seeding Unity's random generator makes the five rolls repeatable.
        UnityEngine.Random.InitState(24);
        var kinds = new HashSet<string>();
        for (int i = 0; i < 5; i++)
        {
            // The expected wallet is the wallet before the box, minus 10 stars, plus the logged
            // increase in the reward's column. A star reward lands in the same Star entry, and
            // both changes still add up.
            var before = Wallet(p);
            main.Gift_Box();
            // Frames are run so the box's reward and its log are in place before they are read.
            ScenePlayer.Frames(100);
            // The logs are read once at least i + 1 Gift_Box entries exist, and the newest is
            // taken.
            var log = GameH.Logs("Gift_Box", p, i + 1)[i];
            kinds.Add(log["what"].ToString());
            before["Star"] -= 10;
            before[columns[log["what"].ToString()]] += (int)log["increase"];
            Assert.Equal(before, Wallet(p));
            Assert.Equal(Wallet(p)["Star"] + " / 10", GameH.Text("Main_Server_Gift.gift_box_text"));
            Assert.Equal("x " + Wallet(p)["Star"], GameH.Text("MainServer_Potion.star_text"));
        }
        // The five boxes gave five different kinds.
        Assert.Equal(5, kinds.Count);
        Assert.True(main.day_Reward.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void WithUnlimitedLifeAHeartRollGivesShieldsInstead()
    {
        var p = GamePlayer.New(server, q => { q.Rows["item"]["Star"] = 10; q.Rows["item"]["Unlimited_Life"] = 1; });
        var main = GameH.Lobby();
        // Seed 12 makes the roll 100, which the test's name counts as a heart roll. With unlimited
        // life, that roll becomes shields.
        UnityEngine.Random.InitState(12);
        main.Gift_Box();
        ScenePlayer.Frames(100);
        var log = GameH.Logs("Gift_Box", p).Single();
        Assert.Equal(100, (int)log["random"]);
        Assert.Equal("쉴드", log["what"].ToString());
        // The 10 stars go to 0, and the shields, which started at 0, equal the logged increase.
        Assert.Equal(0, Wallet(p)["Star"]);
        Assert.Equal((int)log["increase"], Wallet(p)["Shield"]);
        Assert.Equal("x " + (int)log["increase"], GameH.Text("MainServer_Potion.shield_text"));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    /// <summary>
    /// The wallet is a snapshot of the five item columns plus the nested Shield count. Comparing
    /// whole snapshots catches a reward that lands in the wrong column.
    /// </summary>
    static Dictionary<string, int> Wallet(GamePlayer p)
    {
        var row = p.Stored("item");
        var wallet = new[] { "gem", "coin", "Star", "s_heart", "heart" }.ToDictionary(c => c, c => int.Parse(row[c]["N"].ToString()));
        wallet["Shield"] = int.Parse(row["item"]["M"]["Shield"]["N"].ToString());
        return wallet;
    }

    [Fact]
    public void NicknameChangeForHundredGems()
    {
        // The first player's nickname is kept so the second player can try to take it.
        string taken = GamePlayer.New(server).Nickname;
        var p = GamePlayer.New(server, q => q.Rows["item"]["gem"] = 150);
        var main = GameH.Lobby();
        // Accepting only opens the name popup; the 100 gems are charged when a valid name is set.
        main.Shop_NickName_Change_off();
        Assert.Equal("Spend 100 gems?", main.CheckPurchasePopUp_Text.text);
        main.YesPurchase();
        Assert.True(main.nickNameSetPopUp.activeSelf);

        // A name with other characters, and a taken name, are both refused without charging. The
        // gems stay at 150.
        main.nickNameText.text = "bad name!";
        main.NickNameSet();
        Assert.Equal("Use only letters and digits", GameH.Text("MainServer.waringText"));
        main.nickNameText.text = taken;
        main.NickNameSet();
        Assert.Equal("This name is taken", GameH.Text("MainServer.waringText"));
        Assert.Equal("150", N(p, "gem"));

        main.nickNameText.text = "Hero42";
        // Nick fills in the confirmation text, and NickNameSet applies the name: 150 - 100 = 50
        // gems. The name is then checked on the server and in the lobby.
        main.Nick();
        Assert.Equal("Change your name to Hero42?", main.checkNinkNamteText.text);
        main.NickNameSet();
        Assert.Equal("50", N(p, "gem"));
        Assert.Equal("Hero42", Backend.BMember.GetUserInfo().GetReturnValuetoJSON()["row"]["nickname"].ToString());
        Assert.Equal("Hero42", GameH.Text("Main_Server_Chr_Select.nickname"));
        Assert.False(main.nickNameSetPopUp.activeSelf);
        Assert.Equal("nickname_change", GameH.Logs("Purchase_Gem", p).Single()["What_Purchase"].ToString());

        // 50 gems are fewer than 100, so the change is refused and the name popup stays closed.
        main.Shop_NickName_Change_off();
        main.YesPurchase();
        Assert.Equal("Not enough gems", GameH.Text("MainServer.waringText"));
        Assert.False(main.nickNameSetPopUp.activeSelf);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void StatisticsResetForHundredGems()
    {
        // The challenge counters are seeded with nonzero values so the reset has something to
        // clear.
        var p = GamePlayer.New(server, q =>
        {
            q.Rows["item"]["gem"] = 120;
            q.Rows["character"]["challenge_count"] = 8;
            q.Rows["character"]["Success_count"] = 3;
            q.Map("character", "challenge_success_count")["s11_20_challenge_Count"] = 5;
        });
        var main = GameH.Lobby();
        Assert.Equal("8", GameH.Text("RankController.challenge_Count"));
        // The reset zeroes challenge_count, Success_count and the map's challenge counts, costs
        // 100 gems (120 - 100 = 20) and updates the rank panel's count.
        Buy(main, main.Shop_Initialization_Probability);
        var row = p.Stored("character");
        Assert.Equal("0", row["challenge_count"]["N"].ToString());
        Assert.Equal("0", row["Success_count"]["N"].ToString());
        Assert.Equal("0", row["challenge_success_count"]["M"]["s11_20_challenge_Count"]["N"].ToString());
        Assert.Equal("20", N(p, "gem"));
        Assert.Equal("0", GameH.Text("RankController.challenge_Count"));
        Assert.Equal("Purchase complete", GameH.Text("MainServer.waringText"));
        Assert.Equal("initialization_probability", GameH.Logs("Purchase_Gem", p).Single()["What_Purchase"].ToString());
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
