// The stage scene (build index 5) loads from the start's list for a logged-in player and runs its first frames.
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// Each test signs up its own player on the shared server, then loads the stage scene as that
/// player.
/// </summary>
[Collection("server")]
public class StageSceneTests
{
    readonly ServerFixture server;

    public StageSceneTests(ServerFixture server)
    {
        this.server = server;
    }

    /// <summary>
    /// This sets the static LevelMove fields that the scene reads while it loads. It runs 100
    /// frames, requires no exceptions, and returns the scene's Item. Both fields are set on every
    /// call because statics carry over between tests.
    /// </summary>
    static Item Enter(bool challenge, int firstFloor)
    {
        LevelMove.challenge_check = challenge;
        LevelMove.first_floor = firstFloor;
        ScenePlayer.Load(5);
        ScenePlayer.Frames(100);
        Assert.Equal("Stage", ScenePlayer.ActiveSceneName);
        Assert.Empty(ScenePlayer.Exceptions);
        return ScenePlayer.Get<Item>();
    }

    [Fact]
    public void StoryFloorOneLoadsAndRuns()
    {
        var p = GamePlayer.New(server);
        var item = Enter(false, 0);
        Assert.Equal("1F", ScenePlayer.ActiveTexts()["Item.current_Floor"]);
        Assert.Equal("x 5", item.current_life.text);
        Assert.False(item.timer.gameObject.activeSelf);
        Assert.True(ScenePlayer.Get<JoyController>().enabled);
        Assert.True(ObjectPool.objectPool.floor_1.transform.childCount > 0);
        // After one story entry, the fresh player's stored character row holds challenge_count 1.
        Assert.Equal("1", p.Stored(GamePlayer.Character)["challenge_count"]["N"].ToString());
    }

    [Fact]
    public void ChallengeStartShowsTheTimer()
    {
        // The player's Public_Info row is seeded with floor 15 before the challenge starts at
        // floor 11.
        var p = GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 15);
        var item = Enter(true, 11);
        Assert.Equal("11F", ScenePlayer.ActiveTexts()["Item.current_Floor"]);
        Assert.StartsWith("00 : 0", ScenePlayer.ActiveTexts()["Timer.text"]);
        Assert.Equal("1", p.Stored(GamePlayer.Character)["challenge_success_count"][0]["s11_20_challenge_Count"]["N"].ToString());
        // This resets the static flag so that later scene loads in the process start in story
        // mode.
        LevelMove.challenge_check = false;
    }
}
