// The stage scene (build index 5): its scripts and the wiring its scene file would hold.
using System;

public static partial class Scenes
{
    // A property, not a field: the table in Scenes.cs reads it while static fields initialise.
    // Awake/Start run in this order: Item loads the player's rows in Awake, and Stage_Quest_Achivement.Start
    // reads them before Player.Start counts the poison achievement with its row's inDate.
    static Type[] StageScripts => new[]
    {
        typeof(Item), typeof(Stage_Quest_Achivement), typeof(GameManager), typeof(Player), typeof(PlayerControler),
        typeof(ObjectPool), typeof(UI), typeof(Life_Script), typeof(FollowPlayer), typeof(CamraTracking),
        typeof(DeathCam), typeof(FollowCam), typeof(JoyController), typeof(JoyButton), typeof(Setting), typeof(Save),
        typeof(PopUpUi), typeof(ClearPopup), typeof(Timer), typeof(Plus_Up), typeof(Quest_Stage),
        typeof(Tutorial_Stage1), typeof(Chat), typeof(TypeEffect), typeof(Scene1_Ending), typeof(Translation_Stage),
        typeof(Npc), typeof(Rock), typeof(Rock2), typeof(RotatorColider), typeof(RotatorColider2),
        typeof(RotatorColider3), typeof(RotatorColider4), typeof(FailWall), typeof(FailWall1), typeof(FailWall2),
        typeof(FailWall3), typeof(FailWall4), typeof(VeryBottomFailWall), typeof(Hack_Detector),
        typeof(Camera_Rock_Tracking), typeof(RotateLight), typeof(SkyboxRotator), typeof(WFX_LightFlicker),
        typeof(CFX_AutoDestructShuriken),
    };

    static void SetupStage()
    {
    }
}
