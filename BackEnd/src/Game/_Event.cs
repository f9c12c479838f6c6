/*
 * Fetches the event list and a single event by inDate through the shared ServerNetWork GET. Each
 * query has a blocking form returning a BackendReturnObject and a callback form started with
 * BeginInvoke whose completion goes to FinishChecker.resultCheck2 with the caller's delegate.
 * InitInstance lazily creates the one shared instance.
 */
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    public class _Event
    {
        private static _Event Instance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Check, lock, then recheck, so that only one instance is ever constructed even if threads
        /// race on the first call.
        /// </summary>
        internal static _Event InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Event();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// 이벤트 리스트 
        /// </summary>
        public BackendReturnObject EventList()
        {
            string requestUrl = URLS.EVENT_LIST_GET;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }
        /// <summary>
        /// 이벤트 상세
        /// </summary>
        public BackendReturnObject EventOne(string inDate)
        {
            // inDate is concatenated directly after the prefix with no separator or escaping. For
            // example, "x" gives prefix + "x".
            string requestUrl = URLS.EVENT_ONE_GET + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 이벤트 리스트 
        /// </summary>
        public void EventList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.EVENT_LIST_GET;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };


            // Binds GET as an OFO2 delegate so that the request can be started asynchronously.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            // Starts the GET and returns immediately. The lambda runs on completion and forwards
            // the IAsyncResult and isfinish to resultCheck2.
            OFO.BeginInvoke(requestArgument, ar =>
             {
                 FinishChecker.GetInstance().resultCheck2(ar, isfinish);
             }, null); ;
        }
        /// <summary>
        /// 이벤트 상세
        /// </summary>
        public void EventOne(string inDate, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.EVENT_ONE_GET + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null); ;
        }
    }
}
