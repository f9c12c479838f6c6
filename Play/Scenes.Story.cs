// The story scenes "Scene1" (opening cinematic) and "Scene1_2" (intro story): their scripts and wiring.
using System;

public static partial class Scenes
{
    static Type[] Scene1_2Scripts => new[]
    {
        typeof(GameManager), typeof(Scene2), typeof(Chat), typeof(TypeEffect), typeof(PlayerColoiderCheck),
    };

    static void SetupScene1()
    {
    }

    static void SetupScene1_2()
    {
    }
}
