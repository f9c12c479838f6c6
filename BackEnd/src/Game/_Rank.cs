using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    /// <summary>
    /// Facade for leaderboard queries. The same queries come in blocking and callback forms.
    /// </summary>
    public class _Rank
    {
        private static _Rank Instance;
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Double-checked lock, so that only one instance is ever created under concurrent first
        /// calls.
        /// </summary>
        internal static _Rank InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new _Rank();
                    }
                }
            }

            return Instance;
        }


        /// <summary>
        /// 현재 사용하는 랭킹표 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public BackendReturnObject RankList()
        {
            string requestUrl = URLS.RANK_LIST_GET;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public BackendReturnObject GetRankByUuid(string rankUuid)
        {
            // A limit of 0 and an offset of 0 mean no query string, so paging is left to the
            // server.
            return GetRankByUuid(rankUuid, 0, 0);
        }

        /// <summary>
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public BackendReturnObject GetRankByUuid(string rankUuid, int limit)
        {
            return GetRankByUuid(rankUuid, limit, 0);
        }

        /// <summary>
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public BackendReturnObject GetRankByUuid(string rankUuid, int limit, int offset)
        {
            string requestUrl = URLS.RANK_ONE_GET + rankUuid;

            if (limit > 0)
            {
                requestUrl = requestUrl + "?limit=" + limit;
                if (offset > 0)
                {
                    requestUrl = requestUrl + "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 해당 랭킹표에서의 내 랭킹
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public BackendReturnObject GetMyRank(string rankUuid, int gap = 0)
        {
            // The URL comes from a format template with rankUuid and gap as arguments. The
            // callback overload builds its path by hand instead, so the two must be kept in
            // agreement.
            string requestUrl = string.Format(URLS.GET_GAMER_RANK, rankUuid, gap);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 특정 스코어를 기준으로 랭킹정보를 전체점수 + 오차 보정치로 조회
        /// </summary>
        /// <param name="rankUuid">rankUuid</param>
        /// <param name="score">조회 기준</param>
        public BackendReturnObject GetRankByScore(string rankUuid, long score)
        {
            // The long and int overloads fill in the same template. They exist so that both score
            // types bind without a cast.
            string requestUrl = string.Format(URLS.GET_RANK_BY_SCORE, rankUuid, score);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 특정 스코어를 기준으로 랭킹정보를 전체점수 + 오차 보정치로 조회
        /// </summary>
        /// <param name="rankUuid">rankUuid</param>
        /// <param name="score">조회 기준</param>
        public BackendReturnObject GetRankByScore(string rankUuid, int score)
        {
            string requestUrl = string.Format(URLS.GET_RANK_BY_SCORE, rankUuid, score);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = requestUrl
            };

            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 현재 사용하는 랭킹표 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void RankList(FinishChecker.isCompleted isfinish)
        {
            string requestUrl = URLS.RANK_LIST_GET;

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
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void GetRankByUuid(string rankUuid, FinishChecker.isCompleted isfinish)
        {
            GetRankByUuid(rankUuid, 0, 0, isfinish);
        }

        /// <summary>
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void GetRankByUuid(string rankUuid, int limit, FinishChecker.isCompleted isfinish)
        {
            GetRankByUuid(rankUuid, limit, 0, isfinish);
        }

        /// <summary>
        /// 특정 랭킹표의 랭킹 리스트
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void GetRankByUuid(string rankUuid, int limit, int offset, FinishChecker.isCompleted isfinish)
        {
            // Must match the paging rules of the blocking overload: offset is dropped unless limit
            // is greater than 0.
            string requestUrl = URLS.RANK_ONE_GET + rankUuid;

            if (limit > 0)
            {
                requestUrl = requestUrl + "?limit=" + limit;
                if (offset > 0)
                {
                    requestUrl = requestUrl + "&offset=" + offset;
                }
            }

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
        /// 해당 랭킹표에서의 내 랭킹
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void GetMyRank(string rankUuid, FinishChecker.isCompleted isfinish)
        {
            // A gap of 0 is passed through and sent as "gap=0", rather than being left out as 0 is
            // for limit.
            GetMyRank(rankUuid, 0, isfinish);
        }

        /// <summary>
        /// 해당 랭킹표에서의 내 랭킹
        /// </summary>
        /// <returns>
        /// 해당 랭킹표에 대한 정보
        /// </returns>
        public void GetMyRank(string rankUuid, int gap, FinishChecker.isCompleted isfinish)
        {
            // This path is built by hand as RANK_ONE_GET + rankUuid + "/gamer?gap=", while the
            // blocking form uses URLS.GET_GAMER_RANK. Both must point at the same endpoint.
            string requestUrl = URLS.RANK_ONE_GET + rankUuid + "/gamer?gap=" + gap;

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
        /// 특정 스코어를 기준으로 랭킹정보를 전체점수 + 오차 보정치로 조회
        /// </summary>
        /// <param name="rankUuid">rankUuid</param>
        /// <param name="score">조회 기준</param>
        public void GetRankByScore(string rankUuid, long score, FinishChecker.isCompleted isfinish)
        {
            // Same template as the blocking GetRankByScore. The score is formatted with the
            // current culture's rules for integers.
            string requestUrl = string.Format(URLS.GET_RANK_BY_SCORE, rankUuid, score);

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
        /// 특정 스코어를 기준으로 랭킹정보를 전체점수 + 오차 보정치로 조회
        /// </summary>
        /// <param name="rankUuid">rankUuid</param>
        /// <param name="score">조회 기준</param>
        public void GetRankByScore(string rankUuid, int score, FinishChecker.isCompleted isfinish)
        {
            string requestUrl = string.Format(URLS.GET_RANK_BY_SCORE, rankUuid, score);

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



    }
}
