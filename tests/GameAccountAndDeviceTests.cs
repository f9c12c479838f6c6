// In the lobby (Main1): account logout and Google link (Setting), the cheat log (Hack_Detector),
// local notifications (NotificationExample) and screenshot sharing (SharingDemo).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Assets.SimpleAndroidNotifications;
using BackEnd;
using EasyMobile;
using EasyMobile.Demo;
using GooglePlayGames;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// Tests in the "server" collection are not run in parallel with one another, which matters here
/// because they share one server and the static scene state (the active scene,
/// Application.QuitCount, the notification list, the last shared file).
/// </summary>
[Collection("server")]
public class GameAccountAndDeviceTests
{
    /// <summary>
    /// Given by xUnit through the constructor; its Server is where these tests read stored
    /// accounts, rows and logs after the lobby has written them.
    /// </summary>
    readonly ServerFixture server;

    public GameAccountAndDeviceTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// GamePlayer.New creates the player, and change may edit its rows before they are stored.
    /// Fifty frames let the lobby's start-up calls finish before a test acts. The scene check fails
    /// early if loading left Main1.
    /// </summary>
    GamePlayer EnterLobby(Action<GamePlayer> change = null)
    {
        var p = GamePlayer.New(server, change);
        ScenePlayer.Load("Main1");
        ScenePlayer.Frames(50);
        Assert.Equal("Main1", ScenePlayer.ActiveSceneName);
        return p;
    }

    /// <summary>
    /// Reads the English text of one row of the game's menu table, so the asserts compare with the
    /// same strings the lobby shows instead of copies of them.
    /// </summary>
    static string Menu(int row)
    {
        return GameManager.gameManager.menu[row]["en"].ToString();
    }

    [Fact]
    public void LogoutEndsTheSessionAndReturnsToTheIntro()
    {
        EnterLobby();
        ScenePlayer.Get<Setting>().Logout();
        ScenePlayer.Frame();
        Assert.Equal("Intro(Game)", ScenePlayer.ActiveSceneName);
        Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());
    }

    /// <summary>Signs the player in with the sign-in stand-in (as the Google account with that token), runs the test, signs out.</summary>
    static void WithGoogleAccount(string token, Action run)
    {
        // Activate comes before the sign-in so that Social.Active is the Play Games platform the
        // lobby's Google code reads.
        PlayGamesPlatform.Activate();
        PlayGamesPlatform.Instance.StandIn_SignIn(token);
        try { run(); }
        finally
        {
            // Runs in finally, so a failing assert inside run still signs out and clears
            // Social.Active, and the next test does not start signed in.
            PlayGamesPlatform.Instance.StandIn_SignIn(null);
            Social.Active = null;
        }
    }

    [Fact]
    public void GoogleLinkTurnsTheGuestAccountIntoAGoogleOne()
    {
        var p = EnterLobby();
        var setting = ScenePlayer.Get<Setting>();
        // The token is built from the player's id, so no other player on the shared server already
        // holds this Google identity.
        string token = "google-" + p.Id;
        WithGoogleAccount(token, () =>
        {
            // 204 before the link means no account has the token yet; 200 right after GoogleLogin
            // shows the link is already done when the call returns.
            Assert.Equal("204", Backend.BMember.CheckUserInBackend(token, FederationType.Google).GetStatusCode());
            setting.GoogleLogin();
            Assert.Equal("200", Backend.BMember.CheckUserInBackend(token, FederationType.Google).GetStatusCode());
        });
        // Both stores change: the server's account record becomes "google" and the character row's
        // SignUp_Type becomes 1.
        Assert.Equal("google", server.Server.Data("accounts")[p.GamerInDate]["subscriptionType"].ToString());
        Assert.Equal("1", p.Stored(GamePlayer.Character)["SignUp_Type"]["N"].ToString());
        Assert.True(setting.mainServer.warningPopUp.activeSelf);
        Assert.Equal(Menu(166), setting.mainServer.waringText.text);
        Assert.Equal(Menu(165), setting.google_Text.text);
    }

    [Fact]
    public void GoogleLinkIsRefusedForALinkedAccountOrToken()
    {
        var first = EnterLobby();
        string token = "google-" + first.Id;
        WithGoogleAccount(token, () => ScenePlayer.Get<Setting>().GoogleLogin());
        ScenePlayer.Frames(2);
        // The linked account (SignUp_Type 1, as the lobby reads it) may not link again.
        ScenePlayer.Load("Main1");
        ScenePlayer.Frames(50);
        var setting = ScenePlayer.Get<Setting>();
        // A token nobody holds, so the refusal can come only from the account being linked
        // already.
        WithGoogleAccount("google-other-" + first.Id, () => setting.GoogleLogin());
        Assert.Equal(Menu(164), setting.mainServer.waringText.text);

        // Another guest with the Google account already linked to the first.
        var second = EnterLobby();
        setting = ScenePlayer.Get<Setting>();
        WithGoogleAccount(token, () =>
        {
            setting.GoogleLogin();
            Assert.Equal("<b><size=55>이 구글 아이디는 다른 계정에 연동이 되어있습니다.</size></b>", setting.mainServer.waringText.text);
            // The link button itself: the server refuses the token, and the SDK ends the session on a failed token call.
            setting.ChangeCustomToGoogle();
            Assert.Equal(Menu(167), setting.mainServer.waringText.text);
        });
        // The failed link ended the session (401), and the second guest's character row and
        // account record are left as a guest's: SignUp_Type 0 and customSignUp.
        Assert.Equal("401", Backend.BMember.GetUserInfo().GetStatusCode());
        Assert.Equal("0", server.Server.Rows(GamePlayer.Character, second.GamerInDate)[0]["columns"]["SignUp_Type"].ToString());
        Assert.Equal("customSignUp", server.Server.Data("accounts")[second.GamerInDate]["subscriptionType"].ToString());
    }

    [Fact]
    public void EachCheatIsLoggedAndTheGameQuits()
    {
        var p = EnterLobby();
        var detector = ScenePlayer.Get<Hack_Detector>();
        // Each detection asks the application to quit once, so QuitCount reads 1 and then 2 while
        // the test goes on.
        detector.Hack_Detection_Dll_Inject();
        Assert.Equal(1, Application.QuitCount);
        detector.Hack_Detection_SppedHack();
        Assert.Equal(2, Application.QuitCount);
        // Filtered by owner because other players' cheat logs share the server; sorted so the
        // order in which the two logs arrive does not matter.
        Func<string[]> logged = () => server.Server.Logs("Hack_Log").Cast<JsonData>()
            .Where(l => l["owner"].ToString() == p.GamerInDate).Select(l => l["data"]["What_Hack"].ToString()).OrderBy(s => s).ToArray();
        // The logs are written asynchronously, so this waits up to ten seconds for both before
        // comparing names.
        Assert.True(SpinWait.SpinUntil(() => logged().Length == 2, 10000));
        Assert.Equal(new[] { "Dll_Inject", "SppedHack" }, logged());
    }

    [Fact]
    public void ReminderButtonsScheduleTheirNotificationsAndCancelAllClearsThem()
    {
        EnterLobby();
        var example = ScenePlayer.Get<NotificationExample>();
        // Clearing first keeps reminders from earlier tests out of the list. start is taken before
        // the calls, so each FireTime minus start is at least its delay.
        NotificationManager.Scheduled.Clear();
        DateTime start = DateTime.Now;
        example.Notification_Ad_Map();
        example.Notification_Ad_Coin();
        example.Notification_Ad_Gem();
        example.Notification_Ad_Potion();
        example.Notification_Test();
        Assert.Equal(new[] { "지도", "코인", "보석", "포션", "포션" }, NotificationManager.Scheduled.Select(n => n.Title));
        Assert.Equal("코인의 광고시간이 초기화되었습니다.", NotificationManager.Scheduled[1].Message);
        // Expected delays in call order: map 1 minute, coin 2 hours, gem 4 hours, potion 3 hours,
        // test 3 seconds. Each may run up to 5 seconds late, for example coin at start + 2 h + 0.2
        // s passes.
        var delays = new[] { TimeSpan.FromMinutes(1), TimeSpan.FromHours(2), TimeSpan.FromHours(4), TimeSpan.FromHours(3), TimeSpan.FromSeconds(3) };
        for (int i = 0; i < delays.Length; i++)
            Assert.InRange(NotificationManager.Scheduled[i].FireTime - start, delays[i], delays[i] + TimeSpan.FromSeconds(5));
        example.CancelAll();
        Assert.Empty(NotificationManager.Scheduled);
    }

    [Fact]
    public void ShareSendsAScreenshotAndTextOnFlashesTheCaption()
    {
        EnterLobby();
        var demo = ScenePlayer.Get<SharingDemo>();
        // Reset so that the null check below shows the screenshot is not shared within
        // OneStepSharing itself, only on the next frame.
        Sharing.LastSharedPath = null;
        demo.OneStepSharing();
        Assert.Null(Sharing.LastSharedPath);
        ScenePlayer.Frame();
        Assert.EndsWith("OnTheTop_Screenshot.png", Sharing.LastSharedPath);
        // The first four bytes are the PNG signature, so a real PNG file was written at the shared
        // path.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Sharing.LastSharedPath).Take(4));
        Assert.Equal("OntheTop", Sharing.LastSharedMessage);

        Assert.False(demo.onthetoptext.activeSelf);
        demo.TextOn();
        Assert.True(demo.onthetoptext.activeSelf);
        // The caption shown by TextOn is hidden again within 0.1 seconds of scene time.
        ScenePlayer.RunFor(0.1f);
        Assert.False(demo.onthetoptext.activeSelf);
    }
}
