// The start's scene 0 fades the logo in with its sound, then "Intro(Game)" loads.
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

// The intro scene initialises the SDK, so this joins the collection that points the SDK at the stand-in server.
[Collection("server")]
public class LogoTests
{
    [Fact]
    public void LogoFadesInWithSoundThenIntroLoads()
    {
        ScenePlayer.Reset();
        Scenes.Register();
        ScenePlayer.Load(0);
        Assert.Equal("Logo", ScenePlayer.ActiveSceneName);
        var logo = ScenePlayer.Get<Logo_Controller>();
        var image = logo.calrilio_logo;
        ScenePlayer.Frame();
        Assert.True(logo.logo_sound.isPlaying);
        Assert.True(image.color.a < 0.1f);
        Assert.True(ScenePlayer.RunUntil(() => image.color.a >= 1f || ScenePlayer.ActiveSceneName != "Logo", 200));
        Assert.True(image.color.a >= 1f);
        Assert.InRange(Time.time, 0.9f, 1.1f);
        Assert.Equal("Logo", ScenePlayer.ActiveSceneName);
        Assert.True(ScenePlayer.RunUntil(() => ScenePlayer.ActiveSceneName == "Intro(Game)", 5));
        Assert.True(logo == null);
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
