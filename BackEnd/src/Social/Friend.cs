using BackEnd.Util;
using System.Timers;
using LitJson;
using System.Net.Sockets;
using BackEnd.Value;
using UnityEngine;
using BackEnd.PushLib;
#if !UNITY_WEBGL
using System.Net.WebSockets;
using BackEnd.SocketLib;
#endif
#if UNITY_ANDROID && !UNITY_WEBGL
using BackEnd.GpgsLib;
#endif
#if UNITY_IOS && !UNITY_WEBGL
using BackEnd.GpgsLib.iOS;
#endif

namespace BackEnd.Social
{
    public class Friend
    {
        static readonly object syncRoot = new object();
        private static Friend Instance = null;
        internal static Friend InitInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new Friend();
                    }
                }
            }

            return Instance;
        }

        /// <summary>
        /// 친구 리스트 조회
        /// </summary>
        public BackendReturnObject GetFriendList()
        {
            return GetFriendList(0, 0);
        }
        /// <summary>
        /// 최대 개수를 지정해서 친구 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 친구의 수</param>
        public BackendReturnObject GetFriendList(int limit)
        {
            return GetFriendList(limit, 0);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 친구 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)를 지정해 사용자와 맺어진 친구의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 친구의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public BackendReturnObject GetFriendList(int limit, int offset)
        {
            string strURI = URLS.GET_FRIEND_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }
        /// <summary>
        /// 받은 친구요청 리스트를 조회합니다.
        /// </summary>
        public BackendReturnObject GetReceivedRequestList()
        {
            return GetReceivedRequestList(0, 0);
        }
        /// <summary>
        /// 최대 개수를 지정해서 받은 친구요청 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 받은 친구요청의 수</param>
        public BackendReturnObject GetReceivedRequestList(int limit)
        {
            return GetReceivedRequestList(limit, 0);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 받은 친구요청 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)을 지정해 받은 친구요청의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 받은 친구요청의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public BackendReturnObject GetReceivedRequestList(int limit, int offset)
        {
            string strURI = URLS.GET_RECEIVED_REQUEST_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }
        /// <summary>
        /// 보낸 친구요청 리스트를 조회합니다.
        /// </summary>
        public BackendReturnObject GetSentRequestList()
        {
            return GetSentRequestList(0, 0);
        }
        /// <summary>
        /// 최대 개수를 지정해서 보낸 친구요청 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 보낸 친구요청의 수</param>
        public BackendReturnObject GetSentRequestList(int limit)
        {
            return GetSentRequestList(limit, 0);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 보낸 친구요청 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)을 지정해 보낸 친구요청의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 보낸 친구요청의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public BackendReturnObject GetSentRequestList(int limit, int offset)
        {
            string strURI = URLS.GET_SENT_REQUEST_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }

        /// <summary>
        /// 친구를 요청합니다.
        /// </summary>
        /// <param name="gamerInDate">유저 inDate</param>
        public BackendReturnObject RequestFriend(string gamerInDate)
        {
            string strURI = URLS.REQUEST_FRIEND;

            Param param = new Param();
            param.Add("gamerInDate", gamerInDate);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST(requestArgument);
        }
        /// <summary>
        /// 보낸 친구 요청을 철회합니다.
        /// </summary>
        /// <param name="gamerInDate">보낸 친구 요청을 철회할 유저의 inDate</param>
        public BackendReturnObject RevokeSentRequest(string gamerInDate)
        {
            string strURI = URLS.REVOKE_REQUEST_FRINED + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }
        /// <summary>
        /// 친구 신청을 수락합니다.
        /// </summary>
        /// <param name="gamerInDate">친구 신청을 수락할 유저의 inDate</param>
        public BackendReturnObject AcceptFriend(string gamerInDate)
        {
            string strURI = URLS.ACCEPT_FRIEND;

            Param param = new Param();
            param.Add("gamerInDate", gamerInDate);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI,
                parameterList = param.GetValue()
            };

            return ServerNetWork.GetInstance().POST( requestArgument);
        }
        /// <summary>
        /// 받은 친구 요청을 거절합니다.
        /// </summary>
        /// <param name="gamerInDate">받은 친구 요청을 거절할 유저의 inDate</param>
        /// <returns>친구 요청 거절 결과</returns>
        public BackendReturnObject RejectFriend(string gamerInDate)
        {
            string strURI = URLS.REJECT_FRIEND + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }
        /// <summary>
        /// 친구 상태에서 맺어진 친구를 끊습니다.
        /// </summary>
        /// <param name="gamerInDate">맺어진 친구를 끊을 유저의 inDate</param>
        public BackendReturnObject BreakFriend(string gamerInDate)
        {
            string strURI = URLS.BREAK_FIREND + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            return ServerNetWork.GetInstance().DELETE(requestArgument);
        }
        #region [ 비동기 메소드 ]
        /// <summary>
        /// 친구 리스트 조회
        /// </summary>
        public void GetFriendList(FinishChecker.isCompleted isfinish)
        {
            GetFriendList(0, 0, isfinish);
        }
        /// <summary>
        /// 최대 개수를 지정해서 친구 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 친구의 수</param>
        public void GetFriendList(int limit, FinishChecker.isCompleted isfinish)
        {
            GetFriendList(limit, 0, isfinish);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 친구 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)를 지정해 사용자와 맺어진 친구의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 친구의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public void GetFriendList(int limit, int offset, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.GET_FRIEND_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }

        /// <summary>
        /// 받은 친구요청 리스트를 조회합니다.
        /// </summary>
        public void GetReceivedRequestList(FinishChecker.isCompleted isfinish)
        {
            GetReceivedRequestList(0, 0, isfinish);
        }
        /// <summary>
        /// 최대 개수를 지정해서 받은 친구요청 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 받은 친구요청의 수</param>
        public void GetReceivedRequestList(int limit, FinishChecker.isCompleted isfinish)
        {
            GetReceivedRequestList(limit, 0, isfinish);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 받은 친구요청 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)을 지정해 받은 친구요청의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 받은 친구요청의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public void GetReceivedRequestList(int limit, int offset, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.GET_RECEIVED_REQUEST_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }

        /// <summary>
        /// 보낸 친구요청 리스트를 조회합니다.
        /// </summary>
        public void GetSentRequestList(FinishChecker.isCompleted isfinish)
        {
            GetSentRequestList(0, 0, isfinish);
        }
        /// <summary>
        /// 최대 개수를 지정해서 보낸 친구요청 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 보낸 친구요청의 수</param>
        public void GetSentRequestList(int limit, FinishChecker.isCompleted isfinish)
        {
            GetSentRequestList(limit, 0, isfinish);
        }
        /// <summary>
        /// 페이지네이션을 사용하여 보낸 친구요청 리스트를 조회합니다.  
        /// 최대 개수와 오프셋(시작 위치)을 지정해 보낸 친구요청의 리스트를 조회합니다.
        /// </summary>
        /// <param name="limit">조회할 보낸 친구요청의 수</param>
        /// <param name="offset">조회를 시작할 위치</param>
        public void GetSentRequestList(int limit, int offset, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.GET_SENT_REQUEST_LIST;

            if (limit > 0)
            {
                strURI += "?limit=" + limit;

                if (offset > 0)
                {
                    strURI += "&offset=" + offset;
                }
            }

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }

        /// <summary>
        /// 친구를 요청합니다.
        /// </summary>
        /// <param name="gamerInDate">유저 inDate</param>
        public void RequestFriend(string gamerInDate, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.REQUEST_FRIEND;

            Param param = new Param();
            param.Add("gamerInDate", gamerInDate);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().POST;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }
        /// <summary>
        /// 보낸 친구 요청을 철회합니다.
        /// </summary>
        /// <param name="gamerInDate">보낸 친구 요청을 철회할 유저의 inDate</param>
        public void RevokeSentRequest(string gamerInDate, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.REVOKE_REQUEST_FRINED + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().DELETE;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }
        /// <summary>
        /// 친구 신청을 수락합니다.
        /// </summary>
        /// <param name="gamerInDate">친구 신청을 수락할 유저의 inDate</param>
        public void AcceptFriend(string gamerInDate, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.ACCEPT_FRIEND;

            Param param = new Param();
            param.Add("gamerInDate", gamerInDate);

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().POST;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }

        /// <summary>
        /// 받은 친구 요청을 거절합니다.
        /// </summary>
        /// <param name="gamerInDate">받은 친구 요청을 거절할 유저의 inDate</param>
        public void RejectFriend(string gamerInDate, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.REJECT_FRIEND + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().DELETE;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }

        /// <summary>
        /// 친구 상태에서 맺어진 친구를 끊습니다.
        /// </summary>
        /// <param name="gamerInDate">맺어진 친구를 끊을 유저의 inDate</param>
        public void BreakFriend(string gamerInDate, FinishChecker.isCompleted isfinish)
        {
            string strURI = URLS.BREAK_FIREND + gamerInDate;

            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = strURI
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().DELETE;
            del.BeginInvoke(requestArgument, ar =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            },
            null);
        }
        #endregion
    }
}
