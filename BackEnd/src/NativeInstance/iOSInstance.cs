/*
 * Registers or removes this device's push token on the server for iOS, in the same way as the
 * Android wrapper. The token comes from Unity's NotificationServices.deviceToken bytes, converted
 * to lowercase hex. The "os" parameter is the name of the isDevelopment value passed in. One
 * instance is created lazily through Initialize, and its constructor runs the native iOS setup.
 * Each method has a blocking form and a callback form built on BeginInvoke and
 * FinishChecker.resultCheck2.
 */
using System;
using BackEnd.Util;
using BackEnd.Value;
using LitJson;
using UnityEngine;
using UnityEngine.iOS;

namespace BackEnd.NativeInstance
{
    public class iOSInstance
    {
        private static readonly object syncRoot = new object();
        private static iOSInstance Instance;

        /// <summary>
        /// Double-checked lock so only one instance is constructed, and InitializeIos runs once,
        /// even if threads race here.
        /// </summary>
        internal static iOSInstance Initialize()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new iOSInstance();
                    }
                }
            }
            return Instance;
        }

        /// <summary>
        /// Holds the hex token from the latest PutDeviceToken call; it is overwritten on each call.
        /// </summary>
        private string _deviceToken = "";

        
        private iOSInstance()
        {
            TheBackend.iOS.iOSInstance.InitializeIos();
        }

        public BackendReturnObject DeleteDeviceToken()
        {
            string inDate = URLS.DELETE_DEVICETOKEN;

            RequestArgument _ra = new RequestArgument()
            {
                RequestUrl = inDate,
            };

            return ServerNetWork.GetInstance().DELETE(_ra);
        }

        public BackendReturnObject PutDeviceToken(isDevelopment isDevelopment)
        {
            // BitConverter.ToString gives dash-separated uppercase pairs, so bytes {0x0A, 0x1F}
            // become "0A-1F", then "0A1F", then "0a1f"; a null deviceToken makes BitConverter
            // throw ArgumentNullException.
            _deviceToken = BitConverter.ToString(NotificationServices.deviceToken).Replace("-", "").ToLower();
            Param _param = new Param();
            // The os value is the enum member's name from ToString, not a fixed OS string as on
            // Android.
            _param.Add("os", isDevelopment.ToString());
            _param.Add("deviceToken", _deviceToken);

            string inDate = URLS.PUSH_DEVICETOKEN;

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
            // Wraps PUT/DELETE in the OFO2 delegate so BeginInvoke can run the request off the
            // calling thread.
            FinishChecker.OFO2 NI = ServerNetWork.GetInstance().DELETE;

            AsyncCallback q = new AsyncCallback(
                ar =>
                {
                    FinishChecker.GetInstance().resultCheck2(ar, isfinish);
                });
            // Returns immediately; the outcome is delivered only through isfinish via
            // resultCheck2.
            NI.BeginInvoke(_ra, q, null);
        }

        public void PutDeviceToken(isDevelopment isDevelopment, FinishChecker.isCompleted isfinish)
        {
            // Same token conversion as the blocking version; it is re-read from
            // NotificationServices on every call.
            _deviceToken = BitConverter.ToString(NotificationServices.deviceToken).Replace("-", "").ToLower();
            Param _param = new Param();
            _param.Add("os", isDevelopment.ToString());
            _param.Add("deviceToken", _deviceToken);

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
