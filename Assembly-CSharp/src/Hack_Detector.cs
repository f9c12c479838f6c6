/*
 * Each method records the detected cheat type as a Hack_Log entry through the backend's InsertLog,
 * whose callback ignores the response, and then quits the application immediately.
 */
using BackEnd;
using BackEnd.Util;
using UnityEngine;

public class Hack_Detector : MonoBehaviour
{
    public void Hack_Detection_Dll_Inject()
    {
        Param param = new Param();
        param.Add("What_Hack", "Dll_Inject");
        Backend.GameInfo.InsertLog("Hack_Log", param, (callback) =>
        {
            return;
        });
        Application.Quit();
    }
    public void Hack_Detection_SppedHack()
    {
        Param param = new Param();
        param.Add("What_Hack", "SppedHack");
        Backend.GameInfo.InsertLog("Hack_Log", param, (callback) =>
        {
            return;
        });
        Application.Quit();
    }
}
