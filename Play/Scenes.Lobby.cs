// The lobby scene "Main1" (build index 2): its scripts and the wiring its scene file would hold.
using System;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using EasyMobile.Demo;
using UnityEngine;
using static UnityEngine.Hosting.ScenePlayer;

public static partial class Scenes
{
    // MainServer's Awake reads the item row, Main_Server_Chr_Select's the user and the Public_Info row; MainServer's
    // Start sets the item row's inDate that Main_Ad's Start writes with; MainServer_Chr's Start reads the counts and
    // levels that Main_Server_Chr_Select's, Setting's and RankController's Start read (notes/lobby.md §0).
    static Type[] LobbyScripts => new[]
    {
        typeof(GameManager), typeof(MainServer), typeof(MainServer_Chr), typeof(Main_Server_Chr_Select),
        typeof(MainServer_Potion), typeof(Main_Server_Gift), typeof(MainServer_Stage), typeof(RankController),
        typeof(Rank_Animation), typeof(Main_Ad), typeof(AD_Controller), typeof(MainSound), typeof(Setting),
        typeof(Achivement), typeof(MainServer_Review), typeof(LevelMove), typeof(ChageLevelImage),
        typeof(NotificationExample), typeof(SharingDemo), typeof(Hack_Detector), typeof(IAPManager), typeof(Drag),
    };

    static void SetupLobby()
    {
        var server = Get<MainServer>(); var select = Get<Main_Server_Chr_Select>(); var rank = Get<Rank_Animation>();
        var levelMove = Get<LevelMove>(); var setting = Get<Setting>();
        // The menu character is the lobby model the select screen animates; each popup's text sits in its popup.
        levelMove.animator = select.animator;
        server.waringText.transform.SetParent(server.warningPopUp.transform, false);
        server.CheckPurchasePopUp_Text.transform.SetParent(server.CheckPurchasePopUp.transform, false);
        server.nickNameText.transform.SetParent(server.nickNameSetPopUp.transform, false);
        // The reward text shows over the black fade with either reward box (day_Reward, day_Reward_Gem).
        server.day_Reward_Text.transform.SetParent(server.blakc_fade.transform, false);
        // The stage buttons' best-time labels read "BEST TIME" until a recorded time is written on them.
        var stage = Get<MainServer_Stage>();
        foreach (var label in new[] { stage.stage1_BestTime, stage.stage2_BestTime, stage.stage3_BestTime, stage.stage4_BestTime,
            stage.stage5_BestTime, stage.stage6_BestTime, stage.stage7_BestTime, stage.stage8_BestTime, stage.stage9_BestTime,
            stage.stage10_BestTime })
            label.text = "BEST TIME";
        Only(LobbyScripts);

        // Lobby models: only the King's knight (the one Awake takes as current) stands in the lobby.
        foreach (var model in new[] { select.black_knight, select.white_knight, select.king_women_knigh, select.king_Sentry,
            select.skeleton_king, select.skeleton_knight, select.skeleton_Sentry, select.grand, select.skeleton, select.merry,
            select.duver, select.durabel, select.king, select.queen, select.princess })
            model.SetActive(false);
        // Rank podium figures: the rank boards show one per place.
        foreach (var f in typeof(Rank_Animation).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            ((GameObject)f.GetValue(rank)).SetActive(false);
        // Shown later by the code: popups, fades and the reward boxes (gift, month gem) with their caption; the shop
        // offers Check_Month_Gem shows; the character purchase panel; the shop, review, settings, coupon,
        // challenge-stage and exit panels; the stage walk-in screens; the loading screen; the share caption.
        foreach (var g in new[] { server.warningPopUp, server.CheckPurchasePopUp, server.nickNameSetPopUp,
            server.white_fade.gameObject, server.blakc_fade, server.blakc_fade2, server.day_Reward, server.day_Reward_Gem,
            server.day_Reward_x, server.day_Reward_Text.gameObject, server.shop_Month_Gem, server.shop_Remove_Ad,
            server.shop_Unlimited_Life, server.star_queen,
            select.chr_Purchase_Canvas, select.descriptionText.gameObject, select.fade_Object, Get<Main_Ad>().shop,
            Get<MainServer_Review>().review_popup, setting.gameObject, setting.coupon_canvas, levelMove.levelImage,
            levelMove.exit_Popup, levelMove.moveTop, levelMove.moveMain, levelMove.fadeImage.gameObject })
            g.SetActive(false);
        LoadingScreenOff();
        Get<SharingDemo>().onthetoptext.SetActive(false);
        // The draw and level-up sounds' clips (the code waits on their lengths).
        server.mainSound.randomSound.clip = AudioClip.Create("random", 4 * 44100, 1, 44100, false);
        select.level_Up_Sound.clip = AudioClip.Create("level_up", 3 * 44100, 1, 44100, false);
    }

    // GameManager's loading screen (the image with its tip) shows only while SceneLoad loads the next scene.
    static void LoadingScreenOff()
    {
        var gameManager = Get<GameManager>();
        gameManager.tip.transform.SetParent(gameManager.loadingImage.transform, false);
        gameManager.loadingImage.SetActive(false);
    }
}
