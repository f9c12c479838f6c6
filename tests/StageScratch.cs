using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;
using Xunit.Abstractions;

[Collection("server")]
public class StageScratch
{
    readonly ServerFixture server; readonly ITestOutputHelper output;
    public StageScratch(ServerFixture s, ITestOutputHelper o) { server = s; output = o; }

    void Dump()
    {
        foreach (var e in ScenePlayer.Exceptions.GroupBy(x => x.GetType().Name + x.StackTrace.Split('\n')[0]))
            output.WriteLine(e.Count() + "x " + e.First().GetType().Name + ": " + e.First().Message + "\n" + string.Join("\n", e.First().StackTrace.Split('\n').Take(3)));
        ScenePlayer.Exceptions.Clear();
    }

    [Fact]
    public void Climb()
    {
        var p = GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 60);
        LevelMove.challenge_check = false; LevelMove.first_floor = 1;
        ScenePlayer.Load(5);
        ScenePlayer.Frames(100);
        Dump();
        var player = ScenePlayer.Get<Player>();
        var pool = ObjectPool.objectPool;
        output.WriteLine("floor1 children: " + pool.floor_1.transform.childCount + " active " + string.Join(",", Enumerable.Range(0, pool.floor_1.transform.childCount).Select(i => pool.floor_1.transform.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.name)));
        var rots = new MonoBehaviour[] { ScenePlayer.Get<RotatorColider>(), ScenePlayer.Get<RotatorColider3>(), ScenePlayer.Get<RotatorColider2>(), ScenePlayer.Get<RotatorColider4>() };
        for (int f = 1; f < 62; f++)
        {
            ScenePlayer.Trigger(player.gameObject, "Cam1");
            ScenePlayer.Trigger(rots[(f - 1) % 4].gameObject, player.gameObject);
            ScenePlayer.Frames(20);
            ScenePlayer.Trigger(player.gameObject, "Stop");
            ScenePlayer.Frames(80);
            if (ScenePlayer.Exceptions.Count > 0) { output.WriteLine("at floor " + player.myfloor_int); Dump(); }
            if (ScenePlayer.ActiveSceneName != "Stage") { output.WriteLine("scene " + ScenePlayer.ActiveSceneName + " at " + f); break; }
        }
        output.WriteLine("floor " + player.myfloor_int + " text " + ScenePlayer.Get<Item>()?.current_Floor.text);
        ScenePlayer.Frames(200);
        output.WriteLine("scene " + ScenePlayer.ActiveSceneName);
        Dump();
        output.WriteLine(p.Stored("Public_Info")["floor"]["N"] + " coin " + p.Stored("item")["coin"]["N"]);
    }

    [Fact]
    public void Hurt()
    {
        var p = GamePlayer.New(server, q => q.Map("item", "item")["Shield"] = 1);
        LevelMove.challenge_check = false; LevelMove.first_floor = 0;
        ScenePlayer.Load(5);
        ScenePlayer.Frames(100);
        var player = ScenePlayer.Get<Player>();
        player.super_Armor_Probability = 0;
        var trap = ObjectPool.objectPool.soward[0];
        trap.SetActive(true);
        ScenePlayer.Trigger(trap, player.gameObject);
        ScenePlayer.Trigger(player.gameObject, trap, "OnTriggerStay");
        ScenePlayer.Frames(100);
        Dump();
        output.WriteLine("hp " + player.playerHp + " shield " + ScenePlayer.Get<Item>().current_Shield);
        ScenePlayer.Trigger(player.gameObject, trap, "OnTriggerStay");
        ScenePlayer.Frames(300);
        Dump();
        output.WriteLine("hp " + player.playerHp + " scene " + ScenePlayer.ActiveSceneName);
        ScenePlayer.Frames(600);
        Dump();
        output.WriteLine("scene " + ScenePlayer.ActiveSceneName);
        var star = ObjectPool.objectPool.star;
        star.SetActive(true);
        ScenePlayer.Trigger(star, player.gameObject);
        ScenePlayer.Frames(50);
        Dump();
    }
}
[Collection("server")]
public class StageScratch2
{
    readonly ServerFixture server; readonly ITestOutputHelper output;
    public StageScratch2(ServerFixture s, ITestOutputHelper o) { server = s; output = o; }
    void Dump()
    {
        foreach (var e in ScenePlayer.Exceptions.GroupBy(x => x.GetType().Name + x.StackTrace.Split('\n')[0]))
            output.WriteLine(e.Count() + "x " + e.First().GetType().Name + ": " + e.First().Message + "\n" + string.Join("\n", e.First().StackTrace.Split('\n').Take(3)));
        ScenePlayer.Exceptions.Clear();
    }
    [Fact]
    public void Challenge()
    {
        var p = GamePlayer.New(server, q => q.Rows[GamePlayer.PublicInfo]["floor"] = 15);
        LevelMove.challenge_check = true; LevelMove.first_floor = 1;
        ScenePlayer.Load(5);
        ScenePlayer.Frames(100);
        var player = ScenePlayer.Get<Player>();
        Input.SetButton("Jump", true); ScenePlayer.Frames(2); Input.SetButton("Jump", false);
        output.WriteLine("y " + player.transform.position.y + " jump " + player.playerControler.animator.GetBool("Jump"));
        ScenePlayer.Get<FloatingJoystick>().SetInput(1, 0); ScenePlayer.Frames(10);
        output.WriteLine("x " + player.transform.position.x + " speed " + player.playerControler.animator.GetFloat("Speed"));
        var rots = new MonoBehaviour[] { ScenePlayer.Get<RotatorColider>(), ScenePlayer.Get<RotatorColider3>(), ScenePlayer.Get<RotatorColider2>(), ScenePlayer.Get<RotatorColider4>() };
        for (int f = 1; f < 11; f++)
        {
            ScenePlayer.Trigger(player.gameObject, "Cam1");
            ScenePlayer.Trigger(rots[(f - 1) % 4].gameObject, player.gameObject);
            ScenePlayer.Frames(100);
        }
        Dump();
        ScenePlayer.Trigger(player.gameObject, "Cam1");
        ScenePlayer.Frames(150);
        Dump();
        var clear = ScenePlayer.Get<ClearPopup>();
        output.WriteLine("clear " + clear.gameObject.activeInHierarchy + " " + string.Join(" | ", ScenePlayer.ActiveTexts().Where(kv => kv.Value != "").Select(kv => kv.Key + "=" + kv.Value)));
        clear.MoveMain();
        ScenePlayer.Frames(100);
        Dump();
        output.WriteLine("scene " + ScenePlayer.ActiveSceneName + " " + p.Stored("character")["Success_count"]["N"] + " " + p.Stored("item")["coin"]["N"]);
        LevelMove.challenge_check = false;
    }
}
