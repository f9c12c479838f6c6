// The game's scenes as the build lists them: name, build index and the scripts each holds.
using System;
using UnityEngine.Hosting;

public static class Scenes
{
    // Scripts join a scene's list as they compile.
    public static readonly Tuple<string, int, Type[]>[] Table =
    {
        Tuple.Create("Logo", 0, new[] { typeof(Logo_Controller) }),
        Tuple.Create("Intro(Game)", 1, new Type[0]),
        Tuple.Create("Main1", 2, new Type[0]),
        Tuple.Create("Scene1", 3, new Type[0]),
        Tuple.Create("Scene1_2", 4, new Type[0]),
        Tuple.Create("Stage", 5, new Type[0]),
        Tuple.Create("Server", 6, new Type[0]),
        Tuple.Create("GameDataTest", 7, new Type[0]),
        Tuple.Create("BackendUtilsTest", 8, new Type[0]),
        Tuple.Create("SignUp", 9, new Type[0]),
    };

    public static void Register()
    {
        foreach (var s in Table) ScenePlayer.Register(s.Item1, s.Item2, s.Item3);
    }
}
