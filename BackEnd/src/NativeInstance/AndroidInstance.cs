/*
 * Wraps the Android native side of the SDK and registers or removes this device's push token on
 * the server. The private constructor runs once, through Initialize. It takes the current activity
 * from Unity's UnityPlayer class and gets the Java OfferDeviceInfo singleton from it. It then
 * reads the hash string and aar version from that object. Each token method has a blocking form
 * that returns the ServerNetWork result directly. It also has a callback form that runs the same
 * PUT or DELETE through delegate BeginInvoke and passes the outcome to FinishChecker.resultCheck2.
 */
using System;
using BackEnd.Util;
using BackEnd.Value;
using LitJson;
using UnityEngine;

namespace BackEnd.NativeInstance
{
    public class AndroidInstance
    {
        //유니티 클래스 객체
        AndroidJavaClass UnityClass = null;

        //백엔드 클래스 객체
        AndroidJavaClass BackendClass = null;

        //디바이스 클래스 객체
        AndroidJavaClass OfferClass = null;

        AndroidJavaObject BackendObject = null;

        /// <summary>
        /// Java-side device info object, obtained once in the constructor; it supplies the hash
        /// string and, on every PutDeviceToken call, the push token.
        /// </summary>
        readonly AndroidJavaObject OfferDeviceObject;

        private static readonly object syncRoot = new object();
        private static AndroidInstance Instance;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from each building an
        /// instance and repeating the Java calls.
        /// </summary>
        internal static AndroidInstance Initialize()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new AndroidInstance();
                    }
                }
            }
            return Instance;
        }

        /// <summary>
        /// Set once in the constructor with newlines removed and returned unchanged by
        /// GetGoogleHash.
        /// </summary>
        internal string HashString = "";
        internal string aarVersion = "";

        private AndroidInstance()
        {
            UnityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            OfferClass = new AndroidJavaClass("io.thebackend.unity.Utils.OfferDeviceInfo");

            // The Java getInstance receives the activity read from UnityPlayer's static
            // currentActivity field.
            OfferDeviceObject = OfferClass.CallStatic<AndroidJavaObject>("getInstance", UnityClass.GetStatic<AndroidJavaObject>("currentActivity"));
            // Removing "\n" joins a value split over lines, so "ab\ncd\n" becomes "abcd".
            HashString = OfferDeviceObject.Call<string>("getHashString").Replace("\n", "");
            aarVersion = OfferDeviceObject.Call<string>("getAARVersion");
            Debug.Log("TheBackend aar v" + aarVersion);
        }

        internal string GetGoogleHash()
        {
            return HashString;
        }

        /// <summary>
        /// Blocks until ServerNetWork.DELETE returns; the request carries only the URL and no
        /// parameters.
        /// </summary>
        public BackendReturnObject DeleteDeviceToken()
        {
            string inDate = URLS.DELETE_DEVICETOKEN;

            RequestArgument _ra = new RequestArgument()
            {
                RequestUrl = inDate,
            };

            return ServerNetWork.GetInstance().DELETE(_ra);
        }

        public BackendReturnObject PutDeviceToken()
        {
            string inDate = URLS.PUSH_DEVICETOKEN;

            // The token is asked from the Java object on each call rather than cached, so a
            // changed token is sent the next time this runs.
            string _gcmToken = OfferDeviceObject.Call<string>("ccem");//get token from android

            Param _param = new Param();
            _param.Add("deviceToken", _gcmToken);
            _param.Add("os", Backend.OSAndroid);

            RequestArgument _ra = new RequestArgument()
            {
                RequestUrl = inDate,
                parameterList = _param.GetValue()
            };

            return ServerNetWork.GetInstance().PUT(_ra);
        }

        public void DeleteDeviceToken(FinishChecker.isCompleted isfinish)
        {
            string inDate = URLS.DELETE_DEVICETOKEN;

            RequestArgument _ra = new RequestArgument()
            {
                RequestUrl = inDate,
            };
            // Binding DELETE to the OFO2 delegate lets it run asynchronously through BeginInvoke
            // instead of blocking the caller.
            FinishChecker.OFO2 NI = ServerNetWork.GetInstance().DELETE;

            AsyncCallback q = new AsyncCallback(
                ar =>
                {
                    // Hands the finished call's IAsyncResult together with the caller's isfinish
                    // callback to FinishChecker.resultCheck2, which deals with the outcome.
                    FinishChecker.GetInstance().resultCheck2(ar, isfinish);
                });
            // Returns at once with a null state object; the result reaches isfinish only through
            // the callback, which may run on another thread.
            NI.BeginInvoke(_ra, q, null);
        }

        public void PutDeviceToken(FinishChecker.isCompleted isfinish)
        {
            Param _param = new Param();
            // Same token lookup and parameters as the blocking PutDeviceToken, built before the
            // request.
            _param.Add("deviceToken", OfferDeviceObject.Call<string>("ccem")); //get token from android
            _param.Add("os", Backend.OSAndroid);

            string inDate = URLS.PUSH_DEVICETOKEN;
            RequestArgument _ra = new RequestArgument()
            {
                RequestUrl = inDate,
                parameterList = _param.GetValue()
            };

            FinishChecker.OFO2 NI = ServerNetWork.GetInstance().PUT;

            AsyncCallback q = new AsyncCallback(
                ar =>
                {
                    FinishChecker.GetInstance().resultCheck2(ar, isfinish);
                });
            NI.BeginInvoke(_ra, q, null);
        }
    }
}
