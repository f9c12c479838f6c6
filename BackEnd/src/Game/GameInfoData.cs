/*
 * Wraps the server's game-info operations: table lists, public and private rows, single rows by
 * inDate, inserts, updates, deletes and logs. Each method builds a request URL from a URLS prefix
 * plus the caller's values and sends it through the shared ServerNetWork instance. Reads use GET,
 * Insert and InsertLog use POST, Update uses PUT, and Delete uses DELETE. Every operation comes in
 * two forms. The blocking form returns the BackendReturnObject directly. The callback form starts
 * the same HTTP method through BeginInvoke and passes the async result and the caller's
 * isCompleted delegate to FinishChecker.resultCheck2. The class holds no per-call state, so one
 * shared instance serves all callers.
 */
using LitJson;
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    public class GameInfoData
    {
        /// <summary>
        /// Shared object handed out by InitInstance. It stays null until the first call.
        /// </summary>
        private static GameInfoData Instance;
        /// <summary>
        /// Lock object that guards only the creation of Instance.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Returns the shared instance and creates it on first use. Once Instance is set, later
        /// calls skip the lock.
        /// </summary>
        internal static GameInfoData InitInstance()
        {
            if (Instance == null)
            {
                // Concurrent first callers queue here, so only one of them can construct the
                // object.
                lock (syncRoot)
                {
                    // Checked again inside the lock because another thread may have created the
                    // instance while this one waited.
                    if (Instance == null)
                    {
                        Instance = new GameInfoData();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// Blocks until ServerNetWork's GET finishes and returns its result object unchanged.
        /// </summary>
        public BackendReturnObject GetTableList()
        {
            string requestUrl = URLS.GAMEINFO_GET_TABLE_LIST;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public BackendReturnObject GetPublicContentsByGamerIndate(string table_name, string gamerIndate)
        {
            // The path is prefix + table_name + "/" + gamerIndate, with values inserted exactly as
            // given. For example, table "t" and inDate "x" give prefix + "t/x".
            string requestUrl = URLS.GAMEINFO_GET_PUBLIC_LIST_BYINDATE + table_name + "/" + gamerIndate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// The shorter overloads pass "" for firstKey and 0 for limit. Either value means that
        /// query parameter is left out.
        /// </summary>
        public BackendReturnObject GetPublicContents(string table_name)
        {
            return GetPublicContents(table_name, "", 0);
        }

        public BackendReturnObject GetPublicContents(string table_name, string firstKey)
        {
            return GetPublicContents(table_name, firstKey, 0);
        }

        public BackendReturnObject GetPublicContents(string table_name, int limit)
        {
            return GetPublicContents(table_name, "", limit);
        }

        /// <summary>
        /// Builds the query string by hand. Whichever parameter comes first gets "?", and a
        /// following one gets "&amp;". A limit of zero or below is never sent.
        /// </summary>
        public BackendReturnObject GetPublicContents(string table_name, string firstKey, int limit)
        {
            string subString = URLS.GAMEINFO_GET_PUBLIC_LIST + table_name;
            // firstKey must not be null because its Length is read. An empty string means no
            // firstKey.
            if (firstKey.Length > 0)
            {
                // When firstKey is present it opens the query, so limit is joined with "&". For
                // example, ("t", "k", 10) gives prefix + "t?firstKey=k&limit=10".
                subString += "?firstKey=" + firstKey;
                if (limit > 0)
                    subString += "&limit=" + limit;
            }
            else
            {
                // Without firstKey, limit opens the query itself. For example, ("t", "", 5) gives
                // prefix + "t?limit=5", and ("t", "", 0) gives just prefix + "t".
                if (limit > 0)
                    subString += "?limit=" + limit;
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = subString
            };
                
            return ServerNetWork.GetInstance().GET(requestArgument);
        }
        /// <summary>
        /// 게이머 개인의 게임 정보를 가져옴 
        /// </summary>
        public BackendReturnObject GetPrivateContents(string table_name)
        {
            // Only the table name goes into the path. Nothing here identifies the gamer in the
            // URL.
            string requestUrl = URLS.GAMEINFO_GET_PRIVATE_LIST + table_name;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public BackendReturnObject GetContentsByIndate(string table_name, string inDate)
        {
            string requestUrl = URLS.GAMEINFO_GET_ONE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// Sends param's GetValue result as the POST body. param must be non-null because GetValue
        /// is called on it.
        /// </summary>
        public BackendReturnObject Insert(string table_name, Param param)
        {
            string requestUrl = URLS.GAMEINFO_INSERT + table_name;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// inDate picks the row in the path, and param supplies the body of the PUT.
        /// </summary>
        public BackendReturnObject Update(string table_name, string inDate, Param param)
        {
            string requestUrl = URLS.GAMEINFO_UPDATE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            return ServerNetWork.GetInstance().PUT(requestArgument);
        }

        /// <summary>
        /// Only the URL is set, so the DELETE carries no parameter list.
        /// </summary>
        public BackendReturnObject Delete(string table_name, string inDate)
        {
            string requestUrl = URLS.GAMEINFO_DELETE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
            };

            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }

        /// <summary>
        /// logType is appended to the log URL in the same way table_name is for Insert, and the
        /// body comes from param.
        /// </summary>
        public BackendReturnObject InsertLog(string logType, Param param)
        {
            string requestUrl = URLS.GAMEINFO_INSERT_LOG + logType;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }

        /// <summary>
        /// Returns at once without a result. The outcome reaches the caller only through isfinish,
        /// by way of resultCheck2.
        /// </summary>
        public void GetTableList(FinishChecker.isCompleted isfinish)
        {            
            string requestUrl = URLS.GAMEINFO_GET_TABLE_LIST;
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            // Binds ServerNetWork's GET as an OFO2 delegate so that it can be started
            // asynchronously. The method's signature must keep matching OFO2.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            // BeginInvoke starts the request without waiting. The lambda is the completion
            // callback, and no state object is passed.
            OFO.BeginInvoke(requestArgument, ar =>
            {
                // Runs when the request completes. resultCheck2 receives the IAsyncResult together
                // with the caller's isfinish delegate.
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void GetPublicContents(string table_name, FinishChecker.isCompleted isfinish)
        {
            GetPublicContents(table_name, "", 0, isfinish);
        }

        public void GetPublicContents(string table_name, string firstKey, FinishChecker.isCompleted isfinish)
        {
            GetPublicContents(table_name, firstKey, 0, isfinish);
        }

        public void GetPublicContents(string table_name, int limit, FinishChecker.isCompleted isfinish)
        {
            GetPublicContents(table_name, "", limit, isfinish);
        }

        /// <summary>
        /// Uses the same "?"/"&amp;" rules as the blocking overload, so the two must be changed
        /// together to keep their URLs identical.
        /// </summary>
        public void GetPublicContents(string table_name, string firstKey, int limit, FinishChecker.isCompleted isfinish)
        {
            string subString = URLS.GAMEINFO_GET_PUBLIC_LIST + table_name;
            if (firstKey.Length > 0)
            {
                subString += "?firstKey=" + firstKey;
                if (limit > 0)
                    subString += "&limit=" + limit;
            }
            else
            {
                if (limit > 0)
                    subString += "?limit=" + limit;
            }
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = subString
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke( requestArgument,ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }
        /// <summary>
        /// 게이머 개인의 게임 정보를 가져옴 
        /// </summary>
        public void GetPrivateContents(string table_name, FinishChecker.isCompleted isfinish)
        {
            // The URL matches the blocking GetPrivateContents, but the result is delivered to
            // isfinish instead of being returned.
            string requestUrl = URLS.GAMEINFO_GET_PRIVATE_LIST + table_name;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };
            
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void GetPublicContentsByGamerIndate(string table_name, string gamerIndate, FinishChecker.isCompleted isfinish)
        {
            
            string requestUrl = URLS.GAMEINFO_GET_PUBLIC_LIST_BYINDATE + table_name + "/" + gamerIndate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void GetContentsByIndate(string table_name, string inDate, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.GAMEINFO_GET_ONE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        /// <summary>
        /// param.GetValue runs on the calling thread before BeginInvoke, so a null param fails here
        /// rather than inside the callback.
        /// </summary>
        public void Insert(string table_name, Param param, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.GAMEINFO_INSERT + table_name;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().POST;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void Update(string table_name, string inDate, Param param, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.GAMEINFO_UPDATE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            // Update's async form uses PUT, matching its blocking counterpart.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().PUT;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void Delete(string table_name, string inDate, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.GAMEINFO_DELETE + table_name + "/" + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
            };

            // Bound to DELETE. As in the blocking form, no parameter list is set.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().DELETE;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void InsertLog(string logType, Param param, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.GAMEINFO_INSERT_LOG + logType;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl,
                parameterList = param.GetValue(),
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().POST;
            // Starts a POST to the log URL, and its completion is handled by resultCheck2 like
            // every other async call in this class.
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }
    }
}
