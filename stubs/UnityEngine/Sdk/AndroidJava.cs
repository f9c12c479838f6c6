// Stand-in for Unity's Java bridge (AndroidJavaObject, AndroidJavaClass): a stand-in device answers the calls made through it.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly string className;

        /// <summary>
        /// Unlike Unity, which builds the named Java object with these arguments, this stub ignores
        /// the arguments and makes no Java object.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)StandInDevice.Answer(className, methodName, false, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)StandInDevice.Answer(className, methodName, true, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            StandInDevice.Answer(className, methodName, true, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)StandInDevice.Answer(className, fieldName, true, null);
        }

        /// <summary>
        /// This does nothing here; Unity frees the Java reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    /// <summary>
    /// The Java classes of the stand-in device: Unity's player activity and the SDK's device-info
    /// helper, with fixed device values (signing-key hash, helper library version, push token).
    /// Anything else is not on this device and throws, as a missing Java class or method would.
    /// </summary>
    internal static class StandInDevice
    {
        internal const string HashString = "StandInSigningKeyHash000000=";
        internal const string HelperVersion = "1.0.0-standin";
        internal const string PushToken = "standin-push-token-0001";

        private static readonly AndroidJavaObject activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
        private static AndroidJavaObject deviceInfo;

        internal static object Answer(string className, string member, bool isStatic, object[] args)
        {
            switch (className + (isStatic ? "::" : ".") + member)
            {
                case "com.unity3d.player.UnityPlayer::currentActivity":
                    return activity;
                case "io.thebackend.unity.Utils.OfferDeviceInfo::getInstance":
                    if (args == null || args.Length != 1 || args[0] != activity)
                    {
                        throw new ArgumentException("OfferDeviceInfo.getInstance needs the current activity");
                    }
                    if (deviceInfo == null)
                    {
                        deviceInfo = new AndroidJavaObject("io.thebackend.unity.Utils.OfferDeviceInfo");
                    }
                    return deviceInfo;
                case "io.thebackend.unity.Utils.OfferDeviceInfo.getHashString":
                    return HashString;
                case "io.thebackend.unity.Utils.OfferDeviceInfo.getAARVersion":
                    return HelperVersion;
                case "io.thebackend.unity.Utils.OfferDeviceInfo.ccem":
                    return PushToken;
            }
            throw new InvalidOperationException("The stand-in device has no Java member " + className + (isStatic ? "::" : ".") + member);
        }
    }
}
