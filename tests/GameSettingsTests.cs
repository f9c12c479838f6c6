// Settings and coupons: kept in PlayerPrefs, read back by the lobby's and the stage's scripts.
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// The xUnit collection runs these tests one at a time with one shared ServerFixture. That matters
/// because the tests change global state: PlayerPrefs keys, Screen.orientation,
/// AudioListener.volume, Time.timeScale and the static LevelMove fields.
/// </summary>
[Collection("server")]
public class GameSettingsTests
{
    /// <summary>
    /// The shared fake game server. Each test registers its own player on it through
    /// GamePlayer.New.
    /// </summary>
    readonly ServerFixture server;

    public GameSettingsTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// A shorthand for finding a component of type T in the scene ScenePlayer has loaded. It is
    /// called again after every load, because a new scene brings new instances.
    /// </summary>
    static T Get<T>() where T : class { return ScenePlayer.Get<T>(); }

    /// <summary>
    /// LevelMove's fields are static, so values left by another test would carry into this load.
    /// Setting challenge_check to false and first_floor to 0 makes the next load a story run. Build
    /// index 5 is loaded and given 100 frames for its scripts to start, and the stage's UI is
    /// returned.
    /// </summary>
    static UI EnterStage()
    {
        LevelMove.challenge_check = false;
        LevelMove.first_floor = 0;
        ScenePlayer.Load(5);
        ScenePlayer.Frames(100);
        return Get<UI>();
    }

    // A toggle button of the panel: the pressed one hides and its partner shows.
    static void Press(GameObject pressed, GameObject partner)
    {
        // The tests call Press before the matching Setting method, so the pair of buttons is left
        // as a click would leave it. Later assertions read that pair back, for example
        // button_Music_Off shown and button_Music_On hidden.
        pressed.SetActive(false);
        partner.SetActive(true);
    }

    [Fact]
    public void StageSettingsPauseAndControlsAreKeptAndReadBack()
    {
        GamePlayer.New(server);
        var ui = EnterStage();
        var setting = ui.setting;
        var joy = Get<JoyController>();
        // Before anything is switched off, entering the stage starts its music.
        Assert.True(ui.audioSource.isPlaying);

        // Pausing sets Time.timeScale to 0 and shows the pause backdrop. The music is paused
        // rather than stopped, so GameRePlay resumes it. Pausing also plays the button sound,
        // which the second stage expects to stay silent once sfx is off.
        ui.GamePause();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(ui.PauseBagBackGround.activeSelf);
        Assert.True(ui.audioSource.isPaused);
        Assert.True(ui.buttonSound.isPlaying);
        ui.GameRePlay();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(ui.PauseBagBackGround.activeSelf);
        Assert.True(ui.audioSource.isPlaying);

        // Both sound buttons start out on. Music and sfx are then switched off, the volume is set
        // to 0.4 and the right landscape is chosen. All of this happens before
        // SaveMusicAndSfxSetting, which keeps the values and closes the panel, as the next
        // assertions check.
        ui.SetActiveSetting();
        Assert.True(setting.button_Music_On.activeSelf && setting.button_Sfx_On.activeSelf);
        Press(setting.button_Music_On, setting.button_Music_Off); setting.MusicOff();
        Press(setting.button_Sfx_On, setting.button_Sfx_Off); setting.SfxOff();
        setting.materVolumeSlider.value = 0.4f;
        setting.MaterSound();
        setting.Landscape_Right();
        setting.SaveMusicAndSfxSetting();
        // Swapping the controls moves the joystick to (960, -5) and keeps -1 under "JoyStick". The
        // second swap at the end writes 0, so the key toggles between -1 and 0.
        joy.Change_Left_Right();
        Assert.False(setting.gameObject.activeSelf);
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        Assert.Equal(new Vector2(960, -5), joy.joystick.GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(-1, PlayerPrefs.GetInt("JoyStick"));

        // A new stage reads them back: no music, the volume, the turned screen, the swapped controls.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // Orientation and volume are put back by hand first. That way the new stage can reach
        // LandscapeRight and 0.4 only by reading what was kept.
        AudioListener.volume = 1f;
        ui = EnterStage();
        setting = ui.setting;
        joy = Get<JoyController>();
        Assert.False(ui.audioSource.isPlaying);
        Assert.Equal(0.4f, AudioListener.volume);
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        Assert.True(joy.check);
        Assert.Equal(new Vector2(960, -5), joy.joystick.GetComponent<RectTransform>().anchoredPosition);
        ui.GamePause();
        // With sfx kept off, pausing no longer plays the button sound.
        Assert.False(ui.buttonSound.isPlaying);
        ui.GameRePlay();
        Assert.False(ui.audioSource.isPlaying);
        ui.SetActiveSetting();
        Assert.True(setting.button_Music_Off.activeSelf && !setting.button_Music_On.activeSelf);
        // Landscape_Right follows the same pattern as Press: the pressed right button hides and
        // its partner, landscape_Left, shows.
        Assert.True(setting.landscape_Left.activeSelf && !setting.landscape_Right.activeSelf);
        Assert.Equal(0.4f, setting.materVolumeSlider.value);

        // The swap is undone here, and orientation and volume are reset. These are process-wide
        // values that the next tests would otherwise inherit.
        joy.Change_Left_Right();
        Assert.Equal(0, PlayerPrefs.GetInt("JoyStick"));
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        AudioListener.volume = 1f;
        // Any exception a scene script threw during the run is recorded in ScenePlayer.Exceptions,
        // so an empty list means every step ran without a script failure.
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void LobbySoundPushClearAndTheDragHandle()
    {
        // The player is kept so its GamerInDate can be looked up among the server's device tokens.
        var p = GamePlayer.New(server);
        ScenePlayer.Load("Main1");
        var drag = Get<Drag>();
        // -200 is the handle's rest position; OnEndDrag returns it there.
        drag.transform.localPosition = new Vector3(0, -200, 0);
        ScenePlayer.Frames(30);
        // The drag handle follows the pointer's height within its track and snaps back when let go.
        Input.SetMousePosition(new Vector3(0, -150, 0));
        // The handle takes its height from Input's mouse position, so null event data is enough. A
        // pointer at -150 lies inside the track and is followed exactly.
        drag.OnDrag(null);
        ScenePlayer.Frame();
        Assert.Equal(-150f, drag.transform.localPosition.y);
        // A pointer at 400 lies above the track's top, so the handle stops at -120.
        Input.SetMousePosition(new Vector3(0, 400, 0));
        drag.OnDrag(null);
        ScenePlayer.Frame();
        Assert.Equal(-120f, drag.transform.localPosition.y);
        // Letting go puts the handle back at -200 at once, without waiting a frame.
        drag.OnEndDrag(null);
        Assert.Equal(-200f, drag.transform.localPosition.y);
        var sound = Get<MainSound>();
        var setting = Get<Setting>();
        Assert.True(sound.backGoundMusic.isPlaying);

        // A new player, with no volume kept, hears the lobby at full volume and the panel's slider shows it.
        setting.gameObject.SetActive(true);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1f, setting.materVolumeSlider.value);
        // MusicOff records the choice, and MainSound.MusicSound is the call that stops the lobby's
        // background music, so both are needed.
        Press(setting.button_Music_On, setting.button_Music_Off); setting.MusicOff(); sound.MusicSound();
        Assert.False(sound.backGoundMusic.isPlaying);
        Press(setting.button_Sfx_On, setting.button_Sfx_Off); setting.SfxOff();
        // PushOn registers a device token on the server under the player's GamerInDate and keeps
        // "Push" as 0. PushOff removes that token.
        setting.PushOn();
        Assert.True(server.Server.Data("deviceTokens").ContainsKey(p.GamerInDate));
        Assert.Equal(0, PlayerPrefs.GetInt("Push"));
        setting.PushOff();
        Assert.False(server.Server.Data("deviceTokens").ContainsKey(p.GamerInDate));
        setting.materVolumeSlider.value = 0.7f;
        // The lobby saves through SaveMusicAndSfxSetting2. Sfx off is kept as -1 and the slider's
        // 0.7 is kept as the float "Volume".
        setting.SaveMusicAndSfxSetting2();
        Assert.Equal(-1, PlayerPrefs.GetInt("Sfx"));
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("Volume"));

        // The next lobby: no music, no button sound, the panel shows what was kept.
        ScenePlayer.Load("Main1");
        ScenePlayer.Frames(30);
        sound = Get<MainSound>();
        setting = Get<Setting>();
        Assert.False(sound.backGoundMusic.isPlaying);
        // With sfx kept off, this lobby action leaves the button sound silent.
        Get<MainServer>().Inven_Star();
        Assert.False(sound.buttonSound.isPlaying);
        setting.gameObject.SetActive(true);
        // The panel shows push off because PushOff was the last choice made.
        Assert.True(setting.button_Sfx_Off.activeSelf && setting.push_Off.activeSelf && !setting.push_On.activeSelf);
        Assert.Equal(0.7f, setting.materVolumeSlider.value);
        // Clear removes the kept keys, at least "Music" and "Push". ButtonSound then plays again,
        // so an absent Sfx key counts as sound on. Clearing also gives the next tests empty
        // preferences.
        setting.Clear();
        Assert.False(PlayerPrefs.HasKey("Music") || PlayerPrefs.HasKey("Push"));
        sound.ButtonSound();
        Assert.True(sound.buttonSound.isPlaying);

        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void CouponPaysItsGemsOnceAndRefusesUsedExpiredOrUnknownCodes()
    {
        // HCAFE200 carries 200 gems and has no expiry. HPLAY300 has an expiry already past, so the
        // only thing separating the two is the date check.
        server.Server.Define("coupons", "HCAFE200", new { uuid = "9df256a0-25f9-11e9-ac72-c73d621f067e", title = "cafe", items = new { gem = 200 } });
        server.Server.Define("coupons", "HPLAY300", new { uuid = "62ad79d0-25c2-11e9-b31b-d10f3b15a431", title = "play", expiry = "2020-01-01T00:00:00.000Z" });
        // A new player starts with 100 gems, as the log's Previous_Gem shows: 100 + 200 = 300.
        var p = GamePlayer.New(server);
        var main = GameH.Lobby();
        var setting = Get<Setting>();
        setting.coupon_canvas.SetActive(true);
        setting.coupon_Text.text = "HCAFE200";
        // UesCoupon redeems the code typed into coupon_Text. On success it closes the coupon
        // canvas, stores the gems and updates the lobby's gem counter.
        setting.UesCoupon();
        Assert.False(setting.coupon_canvas.activeSelf);
        Assert.Equal("300", p.Stored("item")["gem"]["N"].ToString());
        Assert.Equal("300", GameH.Text("MainServer.gem_amount"));
        Assert.Equal("Got <color=#AF17C3>Gem</color> 200!", GameH.Text("MainServer.waringText"));
        // Single requires exactly one Coupon_Log entry for this player. The logged coupon name is
        // not the title "cafe" given in the definition.
        var log = GameH.Logs("Coupon_Log", p).Single();
        Assert.Equal("(출시기념)카페 회원가입 쿠폰", log["what_coupon"].ToString());
        Assert.Equal("100", log["Previous_Gem"].ToString());
        Assert.Equal("300", log["After_gem"].ToString());

        // Each entry is a code and a fragment of its expected warning, split at ':'. In the order
        // of the test's name, they are a code already redeemed, an expired code and an unknown
        // code.
        foreach (var refused in new[] { "HCAFE200:두 번 이상", "HPLAY300:기간 만료", "NOSUCHCODE:잘못된 쿠폰" })
        {
            // The popup is hidden before each try, so the warning read below is the one this
            // attempt opened.
            main.warningPopUp.SetActive(false);
            setting.coupon_Text.text = refused.Split(':')[0];
            setting.UesCoupon();
            Assert.Contains(refused.Split(':')[1], GameH.Text("MainServer.waringText"));
        }
        // None of the three refusals paid anything: the gems stay at 300.
        Assert.Equal("300", p.Stored("item")["gem"]["N"].ToString());
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
