/*
 * Reads server notices, both the full list and a single notice selected by inDate, through the
 * shared ServerNetWork GET, in blocking and callback forms. The callback forms start the request
 * with BeginInvoke and hand completion to FinishChecker.resultCheck2. GetTempNotice is the
 * exception: it passes its callback straight to ServerNetWork. InitInstance lazily creates the
 * single shared instance.
 */
using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    public class _Notice
    {
        private static _Notice Instance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// The double check around syncRoot guarantees that a single shared object is created.
        /// </summary>
        internal static _Notice InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Notice();
                    }
                }
            }

            return Instance;
        }

        public BackendReturnObject NoticeList()
        {
            string requestUrl = URLS.NOTICE_LIST_GET;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public BackendReturnObject NoticeOne(string inDate)
        {
            // The notice's inDate is appended directly to the prefix to form the path.
            string requestUrl = URLS.NOTICE_ONE_GET + inDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        public void NoticeList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.NOTICE_LIST_GET;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            // Binds GET as an OFO2 delegate so that the call can run without blocking the caller.
            FinishChecker.OFO2 OFO = ServerNetWork.GetInstance().GET;
            // The completion callback forwards the async result and isfinish to resultCheck2.
            OFO.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        public void NoticeOne(string inDate, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.NOTICE_ONE_GET + inDate;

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
        /// Builds no URL here. It takes a TempNotice callback instead of isCompleted and leaves the
        /// whole request to ServerNetWork.GetTempNotice.
        /// </summary>
        public void GetTempNotice(FinishChecker.TempNotice tempNoticeCallback)
        {
            ServerNetWork.GetInstance().GetTempNotice(tempNoticeCallback);
        }
    }
}
