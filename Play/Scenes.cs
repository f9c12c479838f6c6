// The game's scenes as the build lists them: name, build index, the scripts each holds, and the wiring
// its scene file would hold (run after the fields are filled, before Awake).
// A script list is also the Awake/Start order: GameManager first (others read its tables in Awake), then the
// scripts whose Awake/Start load what the later ones read.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Hosting;

public static partial class Scenes
{
    public static readonly Tuple<string, int, Type[], Action>[] Table =
    {
        Tuple.Create("Logo", 0, new[] { typeof(Logo_Controller) }, (Action)null),
        Tuple.Create("Intro(Game)", 1, new[] { typeof(GameManager) }, (Action)LoadingScreenOff),
        Tuple.Create("Main1", 2, LobbyScripts, (Action)SetupLobby),
        Tuple.Create("Scene1", 3, Scene1Scripts, (Action)SetupScene1),
        Tuple.Create("Scene1_2", 4, Scene1_2Scripts, (Action)SetupScene1_2),
        Tuple.Create("Stage", 5, StageScripts, (Action)SetupStage),
        Tuple.Create("Server", 6, new[] { typeof(Server) }, (Action)null),
        Tuple.Create("GameDataTest", 7, new[] { typeof(GameDataTest) }, (Action)null),
        Tuple.Create("BackendUtilsTest", 8, new[] { typeof(BackendUtilsTest) }, (Action)null),
        Tuple.Create("SignUp", 9, new[] { typeof(SignUpScript), typeof(ModalPanel) }, (Action)SetupSignUp),
    };

    // The sign-up screen's popup (its text and button) shows only when ModalPanel.Show opens it.
    static void SetupSignUp()
    {
        var panel = ScenePlayer.Get<ModalPanel>();
        panel.alert.transform.SetParent(panel.modalPanelObject.transform, false);
        panel.button.transform.SetParent(panel.modalPanelObject.transform, false);
        panel.modalPanelObject.SetActive(false);
    }

    public static void Register()
    {
        foreach (var s in Table) ScenePlayer.Register(s.Item1, s.Item2, s.Item3, s.Item4);
    }

    // A reference to a game script the scene does not hold is empty in the scene file, where the field filling
    // made a fresh one: empties those fields of the scene's scripts, then drops what nothing reaches (Sweep).
    static void Only(Type[] scripts)
    {
        foreach (var c in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Where(c => scripts.Contains(c.GetType())))
            for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is MonoBehaviour v && v.GetType().Namespace == null && !(v is Joystick) && !scripts.Contains(v.GetType()))
                        f.SetValue(c, null);
        Sweep(scripts);
    }
}
