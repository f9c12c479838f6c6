/*
 * Four lazily created singletons, _Room, _Receipt, _TBC and _Chart, turn their arguments into a
 * RequestArgument and send it through ServerNetWork's GET, POST, PUT or DELETE. The
 * RequestArgument holds a URL from Value.URLS and, for writes, a SortedList built by Param. Most
 * operations come in two forms: a blocking one that returns the BackendReturnObject, and a
 * callback one that starts the same verb with BeginInvoke and passes the result to
 * FinishChecker.resultCheck2 along with isfinish. _TBC keeps a platform name chosen from os and
 * the last amount read from a response. _Chart records chart file uuids in two lists, which decide
 * the URL GetChartContents uses, and can copy chart contents into PlayerPrefs under each chart's
 * name.
 */
using BackEnd.Util;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BackEnd.Game
{
    /// <summary>
    /// Room operations address one resource path: ROOM_URL lists and creates, ROOM_URL/{roomId}
    /// reads, updates and deletes, and ROOM_URL/{roomId}/user joins and leaves.
    /// </summary>
    internal class _Room
    {
        private static _Room Instance;

        private static readonly object syncRoot = new object();

        /// <summary>
        /// Same double-checked lazy creation as the other singletons here; the instance holds no
        /// state, so every caller shares it freely.
        /// </summary>
        public static _Room InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Room();
                    }
                }
            }

            return Instance;
        }

        public BackendReturnObject GetRoomList()
        {
            string requestUrl = Value.URLS.ROOM_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public BackendReturnObject GetRoom(string roomId)
        {
            // roomId is concatenated as given; for roomId "r1" the request goes to ROOM_URL +
            // "/r1".
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// Same URL as GetRoom; only the HTTP verb differs.
        /// </summary>
        public BackendReturnObject DeleteRoom(string roomId)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }

        public BackendReturnObject CreateRoom(string title, string state, string gameInfo)
        {
            string requestUrl = Value.URLS.ROOM_URL;

            Param param = new Param();

            param.Add("title", title);
            param.Add("state", state);
            param.Add("gameInfo", gameInfo);

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// Joining is a POST to the room's user path with an empty parameter list; the room is
        /// chosen by the URL alone.
        /// </summary>
        public BackendReturnObject JoinRoom(string roomId)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId + "/user";

            Param param = new Param();

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// Leaving uses the same user path as JoinRoom, with DELETE instead of POST.
        /// </summary>
        public BackendReturnObject ExitRoom(string roomId)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId + "/user";

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }

        /// <summary>
        /// All three keys are passed to Param.Add even when left at the default empty string, so
        /// the request always carries title, state and gameInfo.
        /// </summary>
        public BackendReturnObject UpdateRoom(string roomId, string title = "", string state = "", string gameInfo = "")
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;

            Param param = new Param();

            param.Add("title", title);
            param.Add("state", state);
            param.Add("gameInfo", gameInfo);

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };

            return ServerNetWork.GetInstance().PUT(requestArgument);
        }

        /// <summary>
        /// Callback form of the room-list request; the result reaches isfinish through
        /// FinishChecker rather than a return value.
        /// </summary>
        public void GetRoomList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void GetRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void DeleteRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().DELETE;
            // DELETE is bound as the delegate here, so the async delete uses the same verb as its
            // blocking twin.
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void CreateRoom(string title, string state, string gameInfo, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL;
            Param param = new Param();

            param.Add("title", title);
            param.Add("state", state);
            param.Add("gameInfo", gameInfo);

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            // The parameter list is built on the calling thread; only the POST itself runs
            // asynchronously.
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void JoinRoom(string roomId, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId + "/user";
            Param param = new Param();

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void UpdateRoom(string roomId, string title, string state, string gameInfo, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.ROOM_URL + "/" + roomId;
            Param param = new Param();

            param.Add("title", title);
            param.Add("state", state);
            param.Add("gameInfo", gameInfo);

            SortedList parameterList = param.GetValue();

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = parameterList
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().PUT;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }
    }

    /// <summary>
    /// Receipt checks post to RECEIPT_URL; the two stores differ only in how the token fields are
    /// taken from the receipt text.
    /// </summary>
    public class _Receipt
    {
        private static _Receipt Instance;

        private static readonly object syncRoot = new object();

        internal static _Receipt InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Receipt();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// Parses the receipt and sends its product id and purchase token, plus receiptDescription
        /// as details.
        /// </summary>
        public BackendReturnObject IsValidateGooglePurchase(string json, string receiptDescription)
        {
            string requestUrl = Value.URLS.RECEIPT_URL;

            // Single quotes are turned into double quotes before parsing, so {'a':'b'} is read as
            // {"a":"b"}. Anything FromJson throws is not caught here.
            Value.GooglePurchase purchase = Value.GooglePurchase.FromJson(json.Replace("'", "\""));

            Param param = new Param();

            // productId and purchaseToken are read from PayloadData.PurchaseData of the parsed
            // receipt.
            param.Add("productId", purchase.PayloadData.PurchaseData.productId);
            param.Add("token", purchase.PayloadData.PurchaseData.purchaseToken);
            param.Add("details", receiptDescription);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// The Apple receipt is not parsed; the whole json string is sent unchanged as the token.
        /// </summary>
        public BackendReturnObject IsValidateApplePurchase(string json, string receiptDescription)
        {
            string requestUrl = Value.URLS.RECEIPT_URL;

            Param param = new Param();

            param.Add("token", json);
            param.Add("details", receiptDescription);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// The receipt is parsed synchronously before the request starts, so a parse failure
        /// surfaces on the caller's thread and isfinish is not invoked.
        /// </summary>
        public void IsValidateGooglePurchase(string json, string receiptDescription, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.RECEIPT_URL;

            Value.GooglePurchase purchase = Value.GooglePurchase.FromJson(json.Replace("'", "\""));

            Param param = new Param();

            param.Add("productId", purchase.PayloadData.PurchaseData.productId);
            param.Add("token", purchase.PayloadData.PurchaseData.purchaseToken);
            param.Add("details", receiptDescription);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void IsValidateApplePurchase(string json, string receiptDescription, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.RECEIPT_URL;

            Param param = new Param();

            param.Add("token", json);
            param.Add("details", receiptDescription);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }
    }

    /// <summary>
    /// Per-process state for the platform name and the last amount read from a response; charge and
    /// use requests both go to TBC_USE_URL and are told apart by the "type" parameter.
    /// </summary>
    public class _TBC
    {
        /// <summary>
        /// "apple" or "google", fixed in the constructor and sent with every charge request.
        /// </summary>
        private string platform;
        private static _TBC Instance;

        private static readonly object syncRoot = new object();

        /// <summary>
        /// The os argument matters only on the first call; later calls return the existing instance
        /// with its original platform.
        /// </summary>
        internal static _TBC InitInstance(string os)
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _TBC(os);
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// Starts empty and changes only through UpdateTBC.
        /// </summary>
        private string gamerTBC = "";

        /// <summary>
        /// Only OSiOS maps to "apple"; every other os string, Android or not, maps to "google".
        /// </summary>
        private _TBC(string os)
        {
            if (os == Backend.OSiOS)
            {
                platform = "apple";
            }
            else
            {
                platform = "google";
            }
        }

        /// <summary>
        /// Only status "200" or "201" with an amountTBC key updates the cached amount; any other
        /// response leaves the previous value, so the cache can lag behind the server.
        /// </summary>
        internal void UpdateTBC(BackendReturnObject result)
        {
            string statusCode = result.GetStatusCode();

            if (statusCode == "200" || statusCode == "201")
            {
                JsonData returnJson = result.GetReturnValuetoJSON();

                if (result.JsonDataContaionsKey(returnJson, "amountTBC"))
                {
                    // The JSON value is stored through ToString, so a numeric amount is kept as
                    // its text, e.g. 150 becomes "150".
                    gamerTBC = returnJson["amountTBC"].ToString();
                }
            }
        }

        /// <summary>
        /// Returns the cached string without a request; it is "" until a successful UpdateTBC.
        /// </summary>
        public string GetAmountTBC()
        {
            return gamerTBC;
        }

        public BackendReturnObject GetProductList()
        {
            string requestUrl = Value.URLS.PRODUCT_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// "type" = "save" marks a charge; platform comes from the constructor, token is the
        /// store's receipt token.
        /// </summary>
        public BackendReturnObject ChargeTBC(string productId, string receiptToken, string details)
        {
            string requestUrl = Value.URLS.TBC_USE_URL;

            Param param = new Param();
            param.Add("type", "save");
            param.Add("platform", platform);
            param.Add("productId", productId);
            param.Add("token", receiptToken);
            param.Add("details", details);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// Convenience overload that takes the raw receipt JSON and forwards the product id and
        /// purchase token to the four-argument ChargeTBC.
        /// </summary>
        public BackendReturnObject ChargeTBC(string receiptJson, string details)
        {
            BackendReturnObject returnObject = new BackendReturnObject();

            // When accessToken is empty no request is made and the untouched BackendReturnObject
            // is returned.
            if (Value.Token.accessToken.Length > 0)
            {
                string url = Value.URLS.TBC_USE_URL;
                string json = receiptJson.Replace("'", "\"");
                Value.GooglePurchase purchase;
                try
                {
                    purchase = Value.GooglePurchase.FromJson(json);
                }
                catch (Exception ex)
                {
                    // A parse failure is reported in the returned object, with the exception text
                    // as its return value, instead of being thrown.
                    returnObject.SetMessage("Not a Receipt Json Format");
                    returnObject.SetReturnValue(ex.ToString());
                    return returnObject;
                }

                return ChargeTBC(purchase.PayloadData.PurchaseData.productId, purchase.PayloadData.PurchaseData.purchaseToken, details);
            }

            return returnObject;
        }

        /// <summary>
        /// "type" = "use" with a productUuid; no platform or receipt token is sent.
        /// </summary>
        public BackendReturnObject UseTBC(string productUuid, string details)
        {
            string requestUrl = Value.URLS.TBC_USE_URL;
            Param param = new Param();
            param.Add("type", "use");
            param.Add("productUuid", productUuid);
            param.Add("details", details);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// Reads the amount with GET on TBC_URL; the result is not fed into UpdateTBC here.
        /// </summary>
        public BackendReturnObject GetTBC()
        {
            string requestUrl = Value.URLS.TBC_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public void GetProductList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.PRODUCT_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        /// <summary>
        /// Async twin of the four-argument ChargeTBC with the same parameters.
        /// </summary>
        public void ChargeTBC(string productId, string receiptToken, string details, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.TBC_USE_URL;

            Param param = new Param();
            param.Add("type", "save");
            param.Add("platform", platform);
            param.Add("productId", productId);
            param.Add("token", receiptToken);
            param.Add("details", details);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        /// <summary>
        /// The receipt JSON is handled on the caller's thread and only the resulting charge request
        /// runs asynchronously.
        /// </summary>
        public void ChargeTBC(string receiptJson, string details, FinishChecker.isCompleted isfinish)
        {
            if (Value.Token.accessToken.Length > 0)
            {
                string url = Value.URLS.TBC_USE_URL;
                string json = receiptJson.Replace("'", "\"");
                Value.GooglePurchase purchase;
                try
                {
                    purchase = Value.GooglePurchase.FromJson(json);
                }
                catch (Exception ex)
                {
                    // Unlike the blocking overload, a parse failure is only logged; isfinish is
                    // not called with an error object.
                    Debug.LogError("Not a Receipt Json Format\n" + ex.ToString());
                    return;
                }

                // A receipt missing either field sends no request.
                if (purchase.PayloadData.PurchaseData.productId == null || purchase.PayloadData.PurchaseData.purchaseToken == null)
                {
                    return;
                }

                ChargeTBC(purchase.PayloadData.PurchaseData.productId, purchase.PayloadData.PurchaseData.purchaseToken, details, isfinish);
            }
        }

        /// <summary>
        /// Async twin of UseTBC with the same "use" parameters.
        /// </summary>
        public void UseTBC(string productUuid, string details, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.TBC_USE_URL;
            Param param = new Param();
            param.Add("type", "use");
            param.Add("productUuid", productUuid);
            param.Add("details", details);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue()
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().POST;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        public void GetTBC(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.TBC_URL;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }
    }

    /// <summary>
    /// Chart uuids are sorted by where they appear in the chart list response, and that sorting
    /// decides which endpoint serves each chart's contents.
    /// </summary>
    public class _Chart
    {
        private static _Chart Instance;
        /// <summary>
        /// Uuids taken from selectedChartFile entries; duplicates are skipped.
        /// </summary>
        private List<string> v1ChartList = new List<string>();
        /// <summary>
        /// Uuids taken from selectedChartFileId entries; membership here is what sends
        /// GetChartContents to the V2 URL.
        /// </summary>
        private List<string> v2ChartList = new List<string>();
        private static object syncRoot = new object();

        public static _Chart InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Chart();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// Registers the uuids from an already-fetched chart list and stores each chart's contents
        /// in PlayerPrefs.
        /// </summary>
        public void SaveChart(BackendReturnObject BRO)
        {
            SaveChartFileUUid(BRO, true);
        }

        /// <summary>
        /// Walks the "rows" array of a successful list response; a failed response does nothing.
        /// For each row it records the uuid in v1ChartList or v2ChartList. When saveChart is true
        /// it also fetches that chart's contents synchronously and writes them to PlayerPrefs under
        /// the row's chartName. An exception in one row is logged and the loop goes on to the next
        /// row.
        /// </summary>
        internal void SaveChartFileUUid(BackendReturnObject bro, bool saveChart)
        {
            if (bro.IsSuccess())
            {
                JsonData chartList = bro.GetReturnValuetoJSON()["rows"];
                BackendReturnObject chartContents = new BackendReturnObject();
                string uuid = string.Empty;
                string chartName = string.Empty;

                for (int i = 0; i < chartList.Count; i++)
                {
                    JsonData chartListData = chartList[i];
                    // Reset for every row, so a write below uses only the contents fetched for
                    // this row, even though uuid, chartName and chartContents are declared outside
                    // the loop.
                    bool allSuccess = false;
                    if (chartListData.Keys.Contains("selectedChartFile"))
                    {
                        try
                        {
                            // Nested lookup selectedChartFile → M → uuid → S; any missing key
                            // throws and is logged by the catch below.
                            uuid = chartListData["selectedChartFile"]["M"]["uuid"]["S"].ToString();


                            if (!v1ChartList.Contains(uuid))
                            {
                                v1ChartList.Add(uuid);
                            }
                            if (saveChart)
                            {
                                chartName = chartListData["chartName"]["S"].ToString();
                                chartContents = GetChartContents(uuid);
                                allSuccess |= chartContents.IsSuccess();
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e);
                        }
                    }
                    else if (chartListData.Keys.Contains("selectedChartFileId"))
                    {
                        try
                        {
                            // A selectedChartFileId holding a NULL key means no file is selected,
                            // and the row is skipped.
                            if (!chartListData["selectedChartFileId"].Keys.Contains("NULL"))
                            {
                                // The uuid comes from the N entry, so v2 ids are whatever text
                                // that value produces through ToString.
                                uuid = chartListData["selectedChartFileId"]["N"].ToString();
                                if (!v2ChartList.Contains(uuid))
                                {
                                    v2ChartList.Add(uuid);
                                }
                                if (saveChart)
                                {

                                    chartName = chartListData["chartName"]["S"].ToString();
                                    chartContents = GetChartContents(uuid);
                                    allSuccess |= chartContents.IsSuccess();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.Log(e);
                        }
                    }
                    // Both sides are plain bools, so the non-short-circuit & gives the same result
                    // as &&.
                    if (saveChart & allSuccess)
                    {
                        // An absent key reads as "", which counts as empty here; an existing value
                        // is rewritten and saved only when the new contents differ, to avoid
                        // needless PlayerPrefs.Save calls.
                        if (PlayerPrefs.GetString(chartName).Length > 0)
                        {
                            if (!PlayerPrefs.GetString(chartName).Equals(chartContents.GetReturnValue()))
                            {
                                PlayerPrefs.SetString(chartName, chartContents.GetReturnValue());
                                PlayerPrefs.Save();
                            }
                        }
                        else
                        {
                            PlayerPrefs.SetString(chartName, chartContents.GetReturnValue());
                            PlayerPrefs.Save();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Besides returning the list, records every uuid in it so later GetChartContents calls
        /// pick the matching endpoint.
        /// </summary>
        public BackendReturnObject GetChartList()
        {
            string requestUrl = Value.URLS.GET_CHARTLIST_V2;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            BackendReturnObject backendReturnObject = ServerNetWork.GetInstance().GET(requestArgument);
            SaveChartFileUUid(backendReturnObject, false);

            return backendReturnObject;
        }

        /// <summary>
        /// GetChartList has already registered the uuids; the second pass with saveChart true
        /// fetches each chart and caches it.
        /// </summary>
        public BackendReturnObject GetChartAndSave()
        {
            BackendReturnObject backendReturnObject = GetChartList();
            SaveChartFileUUid(backendReturnObject, true);
            return backendReturnObject;
        }

        /// <summary>
        /// Any uuid not in v2ChartList, including one never seen in a list, goes to GET_CHART. For
        /// example, if uuid "7" was read from selectedChartFileId, the URL is GET_CHART_V2 + "7".
        /// </summary>
        public BackendReturnObject GetChartContents(string chartUUID)
        {
            string url;
            if (v2ChartList.Contains(chartUUID))
            {
                url = Value.URLS.GET_CHART_V2 + chartUUID;
            }
            else
            {
                url = Value.URLS.GET_CHART + chartUUID;
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = url
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// This callback form does not pass the response through SaveChartFileUUid, so no uuids are
        /// recorded on this path.
        /// </summary>
        public void GetChartList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = Value.URLS.GET_CHARTLIST_V2;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }

        /// <summary>
        /// Forwards to the callback GetChartList; contents are stored only if the delivered result
        /// is later passed to SaveChart.
        /// </summary>
        public void GetChartAndSave(FinishChecker.isCompleted isfinish)
        {
            GetChartList(isfinish);
        }

        /// <summary>
        /// Endpoint choice matches the blocking overload and depends on uuids already recorded when
        /// this runs.
        /// </summary>
        public void GetChartContents(string chartUUID, FinishChecker.isCompleted isfinish)
        {
            string url;
            if (v2ChartList.Contains(chartUUID))
            {
                url = Value.URLS.GET_CHART_V2 + chartUUID;
            }
            else
            {
                url = Value.URLS.GET_CHART + chartUUID;
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 func = ServerNetWork.GetInstance().GET;
            func.BeginInvoke(requestArgument, new AsyncCallback(ar => { FinishChecker.GetInstance().resultCheck2(ar, isfinish); }), null);
        }
    }
}
