// Stand-in for the SDK's native iOS glue (the Objective-C side that NativeInstance/iOSInstance.cs calls).
namespace TheBackend.iOS
{
    internal static class iOSInstance
    {
        /// <summary>
        /// On a device this registers the app for remote notifications; the stand-in device's
        /// token is always there (UnityEngine.iOS.NotificationServices.deviceToken).
        /// </summary>
        internal static void InitializeIos()
        {
        }
    }
}
