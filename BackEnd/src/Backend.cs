using System;
using BackEnd.Game;
using BackEnd.NativeInstance;
using BackEnd.Util;
using LitJson;
using UnityEngine;

namespace BackEnd
{
    /// <summary>
    /// Entry point of the SDK: Initialize sets every service up, the properties hand them out.
    /// </summary>
    public static class Backend
    {
        public const string OSAndroid = "android";
        public const string OSiOS = "ios";

        private static readonly object syncRoot = new object();

        public static bool IsInitialized { get; private set; }
        public static string os { get; private set; }

        public static Back_Member BMember { get; private set; }
        public static GameInfoData GameInfo { get; private set; }
        public static BackendUtils Utils { get; private set; }
        public static _Rank Rank { get; private set; }
        public static _Coupon Coupon { get; private set; }
        public static _Notice Notice { get; private set; }
        public static _Event Event { get; private set; }
        public static _Chart Chart { get; private set; }
        public static Probability Probability { get; private set; }
        public static _TBC TBC { get; private set; }
        public static _Receipt Receipt { get; private set; }
        public static global::BackEnd.Social._Social Social { get; private set; }
        public static AndroidInstance Android { get; private set; }
        public static iOSInstance iOS { get; private set; }
        public static GameChat Chat { get; private set; }
        // _Room is an internal class, so its property can only be internal too.
        internal static _Room Room { get; private set; }

        /// <summary>
        /// Runs on the caller's thread and may be called again: once it has succeeded it only calls
        /// the callback. Every service is set up before the blocking server-settings check; when the
        /// check (or reading the settings) fails, IsInitialized stays false, the error is logged and
        /// the callback is still called, so the caller can see the failure and call again.
        /// </summary>
        public static void Initialize(FinishChecker.BackendCallback callback)
        {
            lock (syncRoot)
            {
                if (!IsInitialized)
                {
                    try
                    {
                        Setup();
                        IsInitialized = true;
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("Backend initialize failed: " + e.Message);
                    }
                }
            }

            if (callback != null)
            {
                callback();
            }
        }

        private static void Setup()
        {
            TextAsset settingsAsset = Resources.Load<TextAsset>("BackendSettings");
            if (settingsAsset == null)
            {
                throw new Exception("BackendSettings asset not found");
            }
            JsonData settings = JsonMapper.ToObject(settingsAsset.text);
            string clientAppId = settings["clientAppId"].ToString();
            string signatureKey = settings["signatureKey"].ToString();

            if (Application.platform == RuntimePlatform.Android)
            {
                os = OSAndroid;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                os = OSiOS;
            }
            else
            {
                os = Application.platform.ToString().ToLower();
            }
            string osVersion = SystemInfo.operatingSystem;
            string deviceModel = SystemInfo.deviceModel;
            string packageName = Application.identifier;
            string hashString = string.Empty;

            if (os == OSAndroid)
            {
                Android = AndroidInstance.Initialize();
                hashString = Android.GetGoogleHash();
            }
            else if (os == OSiOS)
            {
                iOS = iOSInstance.Initialize();
            }

            ServerNetWork.InitInstance(clientAppId, signatureKey, osVersion, deviceModel, packageName, os, hashString, string.Empty);

            BMember = Back_Member.InitInstance(packageName, os, osVersion, deviceModel, hashString);
            GameInfo = GameInfoData.InitInstance();
            Rank = _Rank.InitInstance();
            Coupon = _Coupon.InitInstance();
            Notice = _Notice.InitInstance();
            Event = _Event.InitInstance();
            Chart = _Chart.InitInstance();
            TBC = _TBC.InitInstance(os);
            Receipt = _Receipt.InitInstance();
            Room = _Room.InitInstance();
            if (Probability == null)
            {
                Probability = new Probability();
            }
            if (Social == null)
            {
                Social = new global::BackEnd.Social._Social();
            }
            if (Chat == null)
            {
                Chat = new GameChat(clientAppId, osVersion, deviceModel);
            }

            // The blocking check of the app id and signing key; it throws when the server refuses
            // them or cannot be reached.
            Utils = BackendUtils.InitInstance(clientAppId, packageName, signatureKey, os, osVersion, deviceModel, hashString);
        }
    }
}
