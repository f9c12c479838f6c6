// The game's scenes as the build lists them: name, build index, the scripts each holds, and the wiring
// its scene file would hold (run after the fields are filled, before Awake).
// A script list is also the Awake/Start order: GameManager first (others read its tables in Awake), then the
// scripts whose Awake/Start load what the later ones read.
using System;
using Assets.SimpleAndroidNotifications;
using EasyMobile.Demo;
using UnityEngine.Hosting;

public static partial class Scenes
{
    public static readonly Tuple<string, int, Type[], Action>[] Table =
    {
        Tuple.Create("Logo", 0, new[] { typeof(Logo_Controller) }, (Action)null),
        Tuple.Create("Intro(Game)", 1, new[] { typeof(GameManager) }, (Action)null),
        Tuple.Create("Main1", 2, LobbyScripts, (Action)SetupLobby),
        Tuple.Create("Scene1", 3, new[] { typeof(GameManager), typeof(MainControler), typeof(MainControler2) }, (Action)SetupScene1),
        Tuple.Create("Scene1_2", 4, Scene1_2Scripts, (Action)SetupScene1_2),
        Tuple.Create("Stage", 5, StageScripts, (Action)SetupStage),
        Tuple.Create("Server", 6, new[] { typeof(Server) }, (Action)null),
        Tuple.Create("GameDataTest", 7, new[] { typeof(GameDataTest) }, (Action)null),
        Tuple.Create("BackendUtilsTest", 8, new[] { typeof(BackendUtilsTest) }, (Action)null),
        Tuple.Create("SignUp", 9, new[] { typeof(SignUpScript), typeof(ModalPanel) }, (Action)null),
    };

    public static void Register()
    {
        foreach (var s in Table) ScenePlayer.Register(s.Item1, s.Item2, s.Item3, s.Item4);
    }
}
