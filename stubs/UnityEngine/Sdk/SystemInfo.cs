// Stand-in for UnityEngine.SystemInfo: the fixed values of the stand-in device.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return "StandIn Phone SI-1"; } }

        public static string operatingSystem { get { return "Android OS 10 / API-29 (stand-in)"; } }
    }
}
