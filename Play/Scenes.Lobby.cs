// The lobby scene "Main1" (build index 2): its scripts and the wiring its scene file would hold.
using System;
using Assets.SimpleAndroidNotifications;
using EasyMobile.Demo;

public static partial class Scenes
{
    static Type[] LobbyScripts => new[]
    {
        typeof(GameManager), typeof(MainServer), typeof(Main_Server_Chr_Select), typeof(MainServer_Chr),
        typeof(MainServer_Potion), typeof(Main_Server_Gift), typeof(MainServer_Stage), typeof(RankController),
        typeof(Rank_Animation), typeof(Main_Ad), typeof(AD_Controller), typeof(MainSound), typeof(Setting),
        typeof(Achivement), typeof(MainServer_Review), typeof(LevelMove), typeof(ChageLevelImage),
        typeof(NotificationExample), typeof(SharingDemo), typeof(Hack_Detector), typeof(IAPManager), typeof(Drag),
    };

    static void SetupLobby()
    {
    }
}
