// The opening cinematic (Scene1) and the intro story (Scene1_2) with its typed dialogue.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.UI;
using Xunit;

[Collection("server")]
public class GameStoryTests
{
    /// <summary>
    /// The fixture shared by the "server" collection; each test passes it to GamePlayer.New before
    /// any scene loads.
    /// </summary>
    readonly ServerFixture server;

    public GameStoryTests(ServerFixture server)
    {
        this.server = server;
    }

    [Fact]
    public void OpeningPlaysThenTheIntroStoryLoads()
    {
        GamePlayer.New(server);
        ScenePlayer.Load("Scene1");
        // Both controllers are fetched right after loading, because the test reads state from both
        // as the cinematic runs.
        var first = ScenePlayer.Get<MainControler>();
        var second = ScenePlayer.Get<MainControler2>();
        // After 2.1 s the pick-up has started: the first sound plays and exactly one PickUp
        // trigger has fired.
        ScenePlayer.RunFor(2.1f);
        Assert.True(first.firstSound.isPlaying);
        // triggersFired records triggers in order, so Equal fails on a missing, repeated or
        // reordered trigger.
        Assert.Equal(new[] { "PickUp" }, first.animator.triggersFired);
        // The pick-up clip's events: the bird hops off, the camera changes and the skeleton walks in.
        Assert.False(first.camera1.gameObject.activeSelf);
        Assert.True(first.camera2.gameObject.activeSelf);
        // At 3.2 s in total the second controller is active and both the footstep and tension
        // sounds play.
        ScenePlayer.RunFor(1.1f);
        Assert.True(second.gameObject.activeSelf && first.footStep.isPlaying && first.tensionSound.isPlaying);
        // RunUntil returns whether its condition came true within the given limit, so a stalled
        // cinematic fails here instead of running on.
        Assert.True(ScenePlayer.RunUntil(() => second.camera3.gameObject.activeSelf, 200));
        // The bird hops twice, then hops out, in that order.
        Assert.Equal(new[] { "Hop", "Hop", "HopOut" }, first.birdAnimator2.triggersFired);
        Assert.True(ScenePlayer.RunUntil(() => second.fadeimage.activeSelf, 1000));
        Assert.True(second.camera4.gameObject.activeSelf);
        Assert.Equal(new[] { "LookBack" }, second.mainAnimator.triggersFired);
        // By the time the fade shows, the eye has been scaled to at least 1.2 on y.
        Assert.True(second.chrEye.transform.localScale.y >= 1.2f);
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Scene1_2", 150));
        Assert.Empty(ScenePlayer.Exceptions);
    }

    /// <summary>The lines the dialogue box shows in full, tapping (TypeEffect.NextText2) once each shows fully,
    /// until the box closes.</summary>
    static List<string> ReadDialogue(TypeEffect typeEffect, GameObject chat)
    {
        var lines = new List<string>();
        // Each pass waits until the box is open and the current line has finished typing; when
        // that does not happen within the limit, the box is taken as closed and the loop ends.
        while (ScenePlayer.RunUntil(() => chat.activeSelf && typeEffect.chatEnd, 300))
        {
            lines.Add(typeEffect.GetComponent<Text>().text);
            typeEffect.NextText2();
            // The frames give the tap time to act before the next wait checks chatEnd again.
            ScenePlayer.Frames(10);
        }
        return lines;
    }

    [Fact]
    public void IntroStoryTypesBeats1To17ThenTheLobbyLoads()
    {
        // The player is kept so that its nickname can be compared with the one the scene shows.
        var p = GamePlayer.New(server);
        ScenePlayer.Load("Scene1_2");
        // One frame lets the scene's start code fill in the nickname and notice board.
        ScenePlayer.Frame();
        var scene2 = ScenePlayer.Get<Scene2>();
        var typeEffect = ScenePlayer.Get<TypeEffect>();
        var data = GameManager.gameManager.data;
        var menu = GameManager.gameManager.menu;
        Assert.Equal(p.Nickname, ScenePlayer.ActiveTexts()["Scene2.nickname"]);
        // The notice board joins English menu rows 9, 10 and 11, with a blank line between each.
        Assert.Equal(string.Join("\n\n", menu[9]["en"], menu[10]["en"], menu[11]["en"]), scene2.notice_board_content.text);
        Assert.False(scene2.chat.activeSelf);

        // The chat opens after 8 s; a tap while the first line types shows it whole.
        Assert.True(ScenePlayer.RunUntil(() => scene2.chat.activeSelf, 450));
        ScenePlayer.Frames(3);
        // Three frames in, only part of the first line has typed, so the text differs from the
        // full line.
        Assert.NotEqual(data[0]["en"].ToString(), typeEffect.GetComponent<Text>().text);
        typeEffect.NextText2();
        Assert.Equal(data[0]["en"].ToString(), typeEffect.GetComponent<Text>().text);

        // Beats 1-11: camera lift, letterbox, kidnap, then the fade that hands the hero to the player.
        var lines = ReadDialogue(typeEffect, scene2.chat);
        // The first line, completed by the earlier tap, still counts as the first of the seven
        // lines read, data rows 0 to 6.
        Assert.Equal(Enumerable.Range(0, 7).Select(i => data[i]["en"].ToString()), lines);
        Assert.False(scene2.topDark.gameObject.activeSelf || scene2.bottomDark.gameObject.activeSelf || scene2.vigntte.enabled);
        // The music settles at a volume of 0.7, compared to three decimal places.
        Assert.Equal(0.7f, scene2.backgroud_music.volume, 3);
        Assert.True(scene2.player.enabled && scene2.player2.enabled && scene2.cam2.gameObject.activeSelf && scene2.ui.activeSelf);
        Assert.False(scene2.cam1.gameObject.activeSelf);
        Assert.Equal(new[] { "Laying", "Laying", "LayingEnd" }, scene2.animator2.triggersFired);
        // Contains is used because other triggers may have fired on this animator as well.
        Assert.Contains("Head", scene2.animator.triggersFired);

        // The hero walks into the trigger: the arrow shows; pressing it plays beats 12-17, then the lobby loads.
        var check = ScenePlayer.Get<PlayerColoiderCheck>();
        // Simulates the hero's object entering the trigger, which turns on cam3 at once.
        ScenePlayer.Trigger(check.gameObject, scene2.player.gameObject);
        Assert.True(check.cam3.gameObject.activeSelf);
        Assert.True(ScenePlayer.RunUntil(() => scene2.arrow.activeSelf, 40));
        // Pressing the arrow is simulated by calling StartScene2Co8 directly.
        scene2.StartScene2Co8();
        lines = ReadDialogue(typeEffect, scene2.chat);
        // Five more lines follow, data rows 7 to 11.
        Assert.Equal(Enumerable.Range(7, 5).Select(i => data[i]["en"].ToString()), lines);
        Assert.False(scene2.arrow.activeSelf);
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Main1", 200));
        // Main1 is the scene at build index 2.
        Assert.Equal(2, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        Assert.Empty(ScenePlayer.Exceptions);
    }

    [Fact]
    public void KoreanPlayerKeepsTheScenesNoticeAndAHangulNicknameIsBold()
    {
        // Replaces the generated nickname's first character with two Hangul letters and keeps its
        // next eight; Substring needs at least nine characters.
        GamePlayer.New(server, q => q.Nickname = "기사" + q.Nickname.Substring(1, 8));
        // The device language is set before loading, so the scene reads the Korean column and
        // leaves the notice board empty.
        Application.systemLanguage = SystemLanguage.Korean;
        ScenePlayer.Load("Scene1_2");
        ScenePlayer.Frame();
        var scene2 = ScenePlayer.Get<Scene2>();
        Assert.Equal(FontStyle.Bold, scene2.nickname.fontStyle);
        Assert.Equal("", scene2.notice_board_content.text);
        var typeEffect = ScenePlayer.Get<TypeEffect>();
        Assert.True(ScenePlayer.RunUntil(() => scene2.chat.activeSelf && typeEffect.chatEnd, 500));
        Assert.Equal(GameManager.gameManager.data[0]["ko"].ToString(), typeEffect.GetComponent<Text>().text);
    }

    [Fact]
    public void ADoubleTapSkipsTheLineAndTheNextOneStillTypesWhole()
    {
        GamePlayer.New(server);
        ScenePlayer.Load("Scene1_2");
        var scene2 = ScenePlayer.Get<Scene2>();
        var typeEffect = ScenePlayer.Get<TypeEffect>();
        var text = typeEffect.GetComponent<Text>();
        var data = GameManager.gameManager.data;
        // Beats 1 and 3 read to the end; beat 5 is skipped and beat 6 reached with two taps in one frame.
        for (int beat = 0; beat < 2; beat++)
        {
            Assert.True(ScenePlayer.RunUntil(() => scene2.chat.activeSelf && typeEffect.chatEnd, 500));
            typeEffect.NextText2();
        }
        // Waits until only four characters of data row 2 have typed.
        Assert.True(ScenePlayer.RunUntil(() => scene2.chat.activeSelf && text.text.Length == 4, 300));
        // Two taps with no frame between them leave data row 2 behind.
        typeEffect.NextText2();
        typeEffect.NextText2();
        Assert.True(ScenePlayer.RunUntil(() => typeEffect.chatEnd, 300));
        ScenePlayer.Frames(10);
        // The next line, data row 3, must then type to its exact end, with nothing cut short or
        // left over.
        Assert.Equal(data[3]["en"].ToString(), text.text);
    }
}
