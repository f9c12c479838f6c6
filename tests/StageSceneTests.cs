using System;
using System.Collections.Generic;
using System.Linq;
using BackEnd;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;
using Xunit.Abstractions;

[Collection("server")]
public class StageSceneTests
{
    readonly ServerFixture fixture;
    readonly ITestOutputHelper output;

    public StageSceneTests(ServerFixture fixture, ITestOutputHelper output)
    {
        this.fixture = fixture;
        this.output = output;
    }

    static void Insert(string table, Param p) { var b = Backend.GameInfo.Insert(table, p); Assert.True(b.IsSuccess(), b.ToString()); }

    void Seed(int floor)
    {
        fixture.NewPlayer("stage");
        var q = new Param(); q.Add("Quest_State", 1); q.Add("Bird_Count", 0); q.Add("Poison_Count", 0);
        Insert("Quest_Achievements", q);
        var c = new Param();
        var counts = new Dictionary<string, int>();
        for (int s = 1; s < 100; s += 10) { counts["s" + s + "_" + (s + 9) + "_challenge_Count"] = 0; counts["s" + s + "_" + (s + 9) + "_success_Count"] = 0; }
        c.Add("challenge_success_count", counts);
        c.Add("challenge_count", 0); c.Add("Success_count", 0); c.Add("SignUp_Type", 0);
        c.Add("character_Level", new Dictionary<string, int> { { "Black_knight_Level", 1 }, { "King's_knight_Level", 1 } });
        Insert("character", c);
        var i = new Param();
        i.Add("item", new Dictionary<string, int> { { "Shield", 2 } });
        i.Add("Star", 3); i.Add("heart", 5); i.Add("s_heart", 0); i.Add("coin", 100); i.Add("gem", 50);
        Insert("item", i);
        var p = new Param(); p.Add("floor", floor); p.Add("current_character", 2);
        Insert("Public_Info", p);
    }

    [Fact]
    public void Diagnose()
    {
        Seed(1);
        ScenePlayer.Reset();
        Scenes.Register();
        LevelMove.challenge_check = false;
        LevelMove.first_floor = 0;
        ScenePlayer.Load(5);
        var groups = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()
            .GroupBy(m => m.GetType().Name).Select(g => g.Key + " x" + g.Count() + " [" + string.Join(",", g.Select(m => m.gameObject.name).Take(4)) + "]");
        output.WriteLine(string.Join("\n", groups));
        ScenePlayer.Frames(100);
        foreach (var e in ScenePlayer.Exceptions.GroupBy(x => x.GetType().Name + x.StackTrace.Split('\n')[0])) output.WriteLine(e.Count() + "x " + e.First().GetType().Name + ": " + e.First().Message + "\n" + string.Join("\n", e.First().StackTrace.Split('\n').Take(4)));
        Assert.Empty(ScenePlayer.Exceptions);
    }
}
