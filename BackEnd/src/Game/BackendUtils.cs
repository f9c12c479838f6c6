/*
 * Sets up one shared backend helper: InitInstance checks every client setting locally, confirms
 * them with the server, restores the saved tokens and returns that same object on all later calls.
 * The instance keeps the os it was given, which picks the platform suffix of the latest-version
 * request. Server time, server status and latest version each have a blocking overload that
 * returns ServerNetWork's BackendReturnObject. Each also has a callback overload that starts the
 * same request through BeginInvoke and hands the result, with the caller's isfinish, to
 * FinishChecker. The static accessors expose values fixed when the type is first initialized.
 */
using BackEnd.Util;
using System;
using UnityEngine;
using static BackEnd.Backend;

namespace BackEnd.Game
{
    public class BackendUtils
    {
        /// <summary>
        /// Returned by __Version and written to the log when the constructor runs.
        /// </summary>
        private static string version = "3.5.6";
        private string os;
        /// <summary>
        /// Unity's Application.platform name in lower case, read once at type initialization; it is
        /// separate from the os string passed to InitInstance.
        /// </summary>
        private static string staticOs = Application.platform.ToString().ToLower();
        /// <summary>
        /// The local date on which this process first initialized the type, formatted yyyy-MM-dd,
        /// not a date baked into the build.
        /// </summary>
        private static string createDate = DateTime.Now.ToString("yyyy-MM-dd");

        private static BackendUtils Instance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once an instance exists, and the
        /// inner test stops two racing threads from both constructing. Arguments matter only on the
        /// first successful call; later calls return the stored instance whatever they pass. If the
        /// constructor throws, Instance stays null and the next call tries again.
        /// </summary>
        internal static BackendUtils InitInstance(string clientAppId, string packageName, string appSignatureKey, string os, string osVersion, string deviceModel, string hashString)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new BackendUtils(clientAppId, packageName, appSignatureKey, os, osVersion, deviceModel, hashString);
                    }
                }
            }
            return Instance;
        }

        /// <summary>
        /// ServerNetWork must be initialized first, because CheckServerSettings sends its request
        /// through it; the local checks all run before that single network call.
        /// </summary>
        private BackendUtils(
            string clientAppId,
            string packageName,
            string appSignatureKey,
            string os,
            string osVersion,
            string deviceModel,
            string hashString)
        {
            if (ServerNetWork.GetInstance() == null)
            {
                throw new Exception("ServerNetWork is not Initialize");
            }
            if (string.IsNullOrEmpty(clientAppId))
            {
                throw new Exception("clientAppId is empty");
            }
            if (string.IsNullOrEmpty(appSignatureKey))
            {
                throw new Exception("appSignatureKey is empty");
            }
            if (string.IsNullOrEmpty(osVersion))
            {
                throw new Exception("osVersion is empty");
            }
            if (string.IsNullOrEmpty(deviceModel))
            {
                throw new Exception("deviceModel is empty");
            }
            if (string.IsNullOrEmpty(packageName))
            {
                throw new Exception("packageName is empty");
            }
            if (string.IsNullOrEmpty(os))
            {
                throw new Exception("os is empty");
            }
            this.os = os;

            // hashString is required only when os equals OSAndroid, so an iOS setup with an empty
            // hashString passes this check.
            if ((os.Equals(OSAndroid)) && string.IsNullOrEmpty(hashString))
            {
                throw new Exception("hashString is empty");
            }

            Debug.Log("GalriRex dll v" + version);
            // Any failure here throws, so a rejected configuration never becomes the stored
            // instance.
            if (CheckServerSettings())
            {
                // The tokens are restored from PlayerPrefs only after the server accepts the
                // credentials; an absent key yields "".
                Value.Token.accessToken = PlayerPrefs.GetString("access_token");
                Value.Token.refreshToken = PlayerPrefs.GetString("refresh_token");
                Debug.Log("Server setting success");
            }
            else
            {
                throw new Exception(" 'Client App Id' or 'Client Signature Key' is incorrect");
            }
        }

        /// <summary>
        /// Sends the validation request synchronously and logs the whole BackendReturnObject on
        /// failure before reporting false.
        /// </summary>
        private bool CheckServerSettings()
        {
            string url = Value.URLS.VALIDATESERVERSETTING;
            BackendReturnObject BRO = ServerNetWork.GetInstance().VALIDATE_SERVER(url);
            if (BRO.IsSuccess())
            {
                return true;
            }
            Debug.LogError(BRO);
            return false;
        }

        public static string __GetOS()
        {
            return staticOs;
        }

        public static string __Version()
        {
            return version;
        }

        public static string __CreateDate()
        {
            return createDate;
        }

        /// <summary>
        /// Reads the static Backend.os rather than this instance's os field; any other platform
        /// gets the empty string.
        /// </summary>
        public string GetGoogleHash()
        {
            string googleHash = "";
            if (Backend.os == Backend.OSAndroid)
            {
                googleHash = Backend.Android.GetGoogleHash();
            }
            return googleHash;
        }

        public BackendReturnObject GetServerTime()
        {
            string requestUrl = Value.URLS.TIME_GET;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public BackendReturnObject GetServerStatus()
        {
            string requestUrl = Value.URLS.GET_SERVER_STATUS;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// The platform is encoded as one letter appended to the URL: with os equal to OSAndroid
        /// the request goes to GET_LATEST_VERSION + "a", with OSiOS to GET_LATEST_VERSION + "i".
        /// </summary>
        public BackendReturnObject GetLatestVersion()
        {
            string requestUrl = Value.URLS.GET_LATEST_VERSION;
            if (os.Equals(OSAndroid))
            {
                requestUrl = requestUrl + "a";
            }
            else if (os.Equals(OSiOS))
            {
                requestUrl = requestUrl + "i";
            }
            else
            {
                // Any other os gets a locally built error object and no request is sent.
                BackendReturnObject BRO = new BackendReturnObject();
                BRO.SetErrorCode("NotFoundException");
                BRO.SetMessage("Not Available OS");
                return BRO;
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }


        public void GetServerTime(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.TIME_GET;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            // BeginInvoke runs ServerNetWork's GET asynchronously, and the callback passes the
            // IAsyncResult and isfinish to FinishChecker.resultCheck2, which delivers the result.
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void GetServerStatus(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.GET_SERVER_STATUS;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void GetLatestVersion(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.GET_LATEST_VERSION;
            if (os.Equals(OSAndroid))
            {
                requestUrl = requestUrl + "a";
            }
            else if (os.Equals(OSiOS))
            {
                requestUrl = requestUrl + "i";
            }
            else
            {
                BackendReturnObject BRO = new BackendReturnObject();
                BRO.SetErrorCode("NotFoundException");
                BRO.SetMessage("Not Available OS");
                // On an unsupported os the callback runs immediately on the calling thread, before
                // this method returns.
                isfinish(BRO);
                return;
            }
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }
    }
}
