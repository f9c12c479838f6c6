// The start: plays the game's scenes on the engine stand-in and reads a player's typed commands from stdin.
using System;
using UnityEngine.Events;
using UnityEngine.Hosting;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Register();
        UnityAction<Scene, LoadSceneMode> onLoad = (s, m) => Console.WriteLine("scene loaded: " + s.name);
        SceneManager.sceneLoaded += onLoad;
        string first = args.Length > 0 ? string.Join(" ", args) : "0";
        if (int.TryParse(first, out int index)) ScenePlayer.Load(index); else ScenePlayer.Load(first);
        ScenePlayer.RunFor(2f);
        SceneManager.sceneLoaded -= onLoad;
        Console.WriteLine("type commands (help lists them)");
        CommandReader.Run(Console.In, Console.Out);
        return 0;
    }
}
