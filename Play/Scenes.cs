// The game's scenes as the build lists them: name, build index, the scripts each holds, and the wiring
// its scene file would hold (run after the fields are filled, before Awake).
using System;
using UnityEngine.Hosting;

public static partial class Scenes
{
    public static readonly Tuple<string, int, Type[], Action>[] Table =
    {
        Tuple.Create("Logo", 0, new[] { typeof(Logo_Controller) }, (Action)null),
        Tuple.Create("Intro(Game)", 1, new Type[0], (Action)null),
        Tuple.Create("Main1", 2, new Type[0], (Action)null),
        Tuple.Create("Scene1", 3, new Type[0], (Action)null),
        Tuple.Create("Scene1_2", 4, new Type[0], (Action)null),
        Tuple.Create("Stage", 5, StageScripts, (Action)SetupStage),
        Tuple.Create("Server", 6, new Type[0], (Action)null),
        Tuple.Create("GameDataTest", 7, new Type[0], (Action)null),
        Tuple.Create("BackendUtilsTest", 8, new Type[0], (Action)null),
        Tuple.Create("SignUp", 9, new Type[0], (Action)null),
    };

    public static void Register()
    {
        foreach (var s in Table) ScenePlayer.Register(s.Item1, s.Item2, s.Item3, s.Item4);
    }
}
