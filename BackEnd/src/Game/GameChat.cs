/*
 * Wraps two chat clients, one for public channels and one for the guild channel, behind a single
 * game-facing API. The constructor subscribes to each client's events and re-raises them through
 * this class's public delegates, running chat text through the global word filter first when
 * filtering is on. Join, leave and send calls are routed by ChannelType to the matching client,
 * and Poll drives both clients. Channel lists, chat status and filter data come from ServerNetWork
 * GET requests. The filter list is cached in PlayerPrefs under a version key, so the full list is
 * downloaded only when the server's version differs from the stored one.
 */
using BackEnd.Chat;
using System;
using System.Linq;
using System.Text;
using BackEnd.Util;
using BackEnd.Value;
using LitJson;
using UnityEngine;

namespace BackEnd.Game
{
    public class GameChat
    {
        /// <summary>
        /// Public-channel events re-raised from mPublicChannelClient; each Guild-named twin below
        /// carries the same event from mGuildChannelClient.
        /// </summary>
        public BackEnd.Chat.SessionListInChannelHandler OnSessionListInChannel;
        public BackEnd.Chat.SessionListInChannelHandler OnSessionListInGuildChannel;
        public BackEnd.Chat.JoinChannelEventHandler OnJoinChannel;
        public BackEnd.Chat.JoinChannelEventHandler OnJoinGuildChannel;
        public BackEnd.Chat.LeaveChannelEventHandler OnLeaveChannel;
        public BackEnd.Chat.LeaveChannelEventHandler OnLeaveGuildChannel;
        public BackEnd.Chat.ChatEventHandler OnChat;
        public BackEnd.Chat.ChatEventHandler OnGuildChat;
        /// <summary>
        /// Both clients forward into this one delegate, so a handler cannot tell from its argument
        /// alone which connection raised the exception.
        /// </summary>
        public BackEnd.Chat.ExceptionEventHandler OnException;

        /// <summary>
        /// Each channel type has its own client and connection state, so joining or leaving one
        /// type does not touch the other type's client.
        /// </summary>
        private readonly ChatClient mPublicChannelClient = new ChatClient();
        private readonly ChatClient mGuildChannelClient = new ChatClient();
        /// <summary>
        /// Template for the authentication sent on join: app id, OS version and device are fixed
        /// here, while token, date and signature are rewritten on every JoinChannel call.
        /// </summary>
        private BackEnd.Chat.AuthClientInfo mAuthInfo;
        /// <summary>
        /// Last filter-list version seen, loaded from PlayerPrefs so the version comparison in
        /// GetFilteringListVer holds across app restarts.
        /// </summary>
        private string FilteringVer;
        /// <summary>
        /// Read by both chat forwarders on every incoming message; within this class it is set only
        /// by SetFilterUse.
        /// </summary>
        internal bool FilterUse;
        internal GameChat(string clientAppId, string OSVersion, string Device)
        {
            FilteringVer = PlayerPrefs.GetString("FilteringVer");
            mAuthInfo = new BackEnd.Chat.AuthClientInfo()
            {
                ClientAppId = clientAppId,
                OsVersion = OSVersion,
                Device = Device
            };

            // Each forwarder reads its delegate when the event fires, so handlers attached after
            // construction are still reached, and events with no subscriber are dropped.
            mPublicChannelClient.OnSessionListInChannel += (sessionList, channelId) =>
            {
                if (OnSessionListInChannel != null)
                {
                    OnSessionListInChannel(sessionList, channelId);
                }
            };

            mPublicChannelClient.OnJoinChannel += (errInfo, session, channelId) =>
            {
                if (OnJoinChannel != null)
                {
                    OnJoinChannel(errInfo, session, channelId);
                }
            };

            mPublicChannelClient.OnLeaveChannel += (errInfo, session, channelId) =>
            {
                if (OnLeaveChannel != null)
                {
                    OnLeaveChannel(errInfo, session, channelId);
                }
            };

            // Filtering happens only when a handler is subscribed, and the filtered text replaces
            // the original before delivery; with FilterUse false the message passes through
            // unchanged.
            mPublicChannelClient.OnChat += (from, message) =>
            {
                if (OnChat != null)
                {
                    if(FilterUse)
                        message = BackEnd.Chat.GlobalChatFilter.Filtering(message);
                    OnChat(from, message);
                }
            };
            mPublicChannelClient.OnException += (e) =>
            {
                if (OnException != null)
                {
                    OnException(e);
                }
            };
            mGuildChannelClient.OnSessionListInChannel += (sessionList, channelId) =>
            {
                if (OnSessionListInGuildChannel != null)
                {
                    OnSessionListInGuildChannel(sessionList, channelId);
                }
            };

            mGuildChannelClient.OnJoinChannel += (errInfo, session, channelId) =>
            {
                if (OnJoinGuildChannel != null)
                {
                    OnJoinGuildChannel(errInfo, session, channelId);
                }
            };

            mGuildChannelClient.OnLeaveChannel += (errInfo, session, channelId) =>
            {
                if (OnLeaveGuildChannel != null)
                {
                    OnLeaveGuildChannel(errInfo, session, channelId);
                }
            };

            mGuildChannelClient.OnChat += (from, message) =>
            {
                if (OnGuildChat != null)
                {
                    if (FilterUse)
                        message = BackEnd.Chat.GlobalChatFilter.Filtering(message);
                    OnGuildChat(from, message);
                }
            };
            mGuildChannelClient.OnException += (e) =>
            {
                if (OnException != null)
                {
                    OnException(e);
                }
            };
        }


        /// <summary>
        /// Read from the client on each access, so it reflects the client's current state rather
        /// than a cached value.
        /// </summary>
        public SessionId PublicChannelLocalSessionID
        {
            get
            {
                return mPublicChannelClient.SessionID;
            }
        }

        public SessionId GuildChannelLocalSessionID
        {
            get
            {
                return mGuildChannelClient.SessionID;
            }
        }


        /// <summary>
        /// 참여 가능한 Channel 리스트 가져오기
        /// </summary>
        public BackendReturnObject GetChannelList()
        {
            string retUrl = URLS.GET_CHANNEL_LIST;


            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            // Blocks the calling thread until the server answers.
            return ServerNetWork.GetInstance().GET(request);
        }

        /// <summary>
        /// 참여 가능한 Channel 리스트 가져오기 (Async)
        /// </summary>
        /// <param name="isfinish">
        /// BackendReturnObject && UUID(HttpStatus없음)
        /// </param>
        public void GetChannelList(FinishChecker.isCompleted isfinish)
        {
            string retUrl = URLS.GET_CHANNEL_LIST;


            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            // Binding GET to a delegate lets BeginInvoke run the request on a thread-pool thread;
            // the callback hands the IAsyncResult and isfinish to FinishChecker.resultCheck2, so
            // isfinish can run off Unity's main thread.
            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;

            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isfinish);

            }, null);
        }

        public BackendReturnObject GetGuildChannel()
        {
            RequestArgument request = new RequestArgument()
            {
                RequestUrl = URLS.GET_GUILD_CHANNEL
            };

            return ServerNetWork.GetInstance().GET(request);
        }

        /// <summary>
        /// Asynchronous twin of GetGuildChannel, using the same request and callback path as
        /// GetChannelList(isfinish).
        /// </summary>
        private void GetGuildChannel(FinishChecker.isCompleted isFinish)
        {
            RequestArgument request = new RequestArgument()
            {
                RequestUrl = URLS.GET_GUILD_CHANNEL
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;

            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isFinish);

            }, null);
        }

        /// <summary>
        /// Chat Server 상태 가져오기
        /// </summary>
        public BackendReturnObject GetChatStatus()
        {
            string retUrl = URLS.GET_CHAT_STATUS;

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            return ServerNetWork.GetInstance().GET(request);
        }

        /// <summary>
        /// Chat Server 상태 가져오기 (Async)
        /// </summary>
        /// <param name="isfinish">
        /// BackendReturnObject && UUID(HttpStatus없음)
        /// </param>
        public void GetChatStatus(FinishChecker.isCompleted isfinish)
        {
            string retUrl = URLS.GET_CHAT_STATUS;

            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;

            del.BeginInvoke(request, ar => {

                FinishChecker.GetInstance().resultCheck2(ar, isfinish);

            }, null);
        }

        /// <summary>
        /// FilterUse is set before the fetch, so filtering turns on even if the version request
        /// fails. The return value is true only when the version check succeeds and the filter data
        /// is in place, and always false when disabling.
        /// </summary>
        public bool SetFilterUse(bool use)
        {
            FilterUse = use;

            if (use) // 클라이언트 글로벌 채팅 필터링
                return GetFilteringListVer();
            else
                return false;
        }

        /// <summary>
        /// GlobalChatFilter is shared, so the replacement character applies to both public and
        /// guild filtering.
        /// </summary>
        public void SetFilterReplacementChar(char replacementChar)
        {
            BackEnd.Chat.GlobalChatFilter.SetChatFilterReplacementChar(replacementChar);
        }

        /// <summary>
        /// Checks the server's filter-list version and then either downloads the list or restores
        /// the cached copy.
        /// </summary>
        private bool GetFilteringListVer()
        {

            string retUrl = URLS.Get_CHAT_FilterVer;
            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };
            string FilteringListVer = null;

            FinishChecker.OFO2 del = ServerNetWork.GetInstance().GET;
            // Invoking the delegate directly makes this call synchronous, even though it uses the
            // delegate type that other methods run with BeginInvoke.
            BackendReturnObject bro = del(request);

            
            if(bro.IsSuccess())
            {
                // The server's LastModified value serves as the version, and any difference from
                // the stored value triggers a fresh download, not only a newer one.
                FilteringListVer = bro.GetReturnValuetoJSON()["LastModified"].ToString();
                if (!FilteringVer.Equals(FilteringListVer))
                {
                    // The new version is stored before GetFilteringList runs, and this method
                    // returns that call's result.
                    FilteringVer = FilteringListVer;                    
                    PlayerPrefs.SetString("FilteringVer", FilteringListVer);
                    PlayerPrefs.Save();
                    return GetFilteringList();
                }
                else
                {
                    // When the versions match but the in-memory filter is empty, as after a
                    // restart, the list is rebuilt from the JSON array cached under FilteringData
                    // instead of being downloaded.
                    if (GlobalChatFilter.IsEmpty)
                    {
                        JsonData Json = JsonMapper.ToObject(PlayerPrefs.GetString("FilteringData"));
                        for(int i=0;i<Json.Count;i++)
                        {
                            GlobalChatFilter.AddChatFilter(Json[i].ToString());
                        }
                    }
                }

                // Reached when the versions match, whether or not the cache had to be reloaded.
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Downloads the full word list, adds each entry to GlobalChatFilter and caches the raw
        /// array, so GetFilteringListVer can later restore it without a network call.
        /// </summary>
        private bool GetFilteringList()
        {
            string retUrl = URLS.Get_CHAT_FilterList;
            RequestArgument request = new RequestArgument()
            {
                RequestUrl = retUrl
            };
            BackendReturnObject bro = ServerNetWork.GetInstance().GET(request);

            if (bro.IsSuccess())
            {
                // invalidString is read as a JSON array, and each element becomes one filter
                // entry.
                var rows = bro.GetReturnValuetoJSON()["invalidString"];

                for(int i=0; i<rows.Count;i++)
                {
                    GlobalChatFilter.AddChatFilter(rows[i].ToString());
                }

                // Stored with ToJson so that JsonMapper.ToObject in GetFilteringListVer can parse
                // it back into the same array.
                PlayerPrefs.SetString("FilteringData", rows.ToJson());
                PlayerPrefs.Save();

                return true;
            }

            return false;
        }

        /// <summary>
        /// 수신 메시지 이벤트 처리<br />
        /// 단, 어느 경로로도 처리될 수 없는 메시지를 수신했을 시 OnException이 발생함.
        /// </summary>
        public int Poll()
        {
            // Both clients are polled on every call, even when only one channel is joined.
            mPublicChannelClient.Poll();
            mGuildChannelClient.Poll();
            // The return value is always 0.
            return 0;
        }

        /// <summary>
        /// Guards LeaveChannel and ChatToChannel: values of 3 or more raise ArgumentException and
        /// Private raises NotSupportedException, so the switches that follow see only values below
        /// 3 other than Private.
        /// </summary>
        private void CheckChannelType(ChannelType type)
        {
            if ((int)type >= 3)
            {
                throw new ArgumentException("Invalid channel type.", "ChannelType type");
            }

            if (type == ChannelType.Private)
            {
                throw new NotSupportedException("Does not supported 'Private Channel' yet.");
            }
        }

        /// <summary>
        /// 채널에 참여합니다.
        /// </summary>
        public bool JoinChannel(ChannelType type, string serverAddress, ushort serverPort, string channelUUID, out ErrorInfo errorInfo)
        {
            // Token, client date and signature are refreshed on every join. The signature is built
            // from the app signature key, the chat method name and URL, and the OS version and
            // device.
            mAuthInfo.AccessToken = Token.accessToken;
            mAuthInfo.ClientDate = ServerNetWork.GetInstance().CurrentDateString;
            mAuthInfo.Signature = OAUTH.GenerateSignature(ServerNetWork.GetInstance().AppSignatureKey, URLS.CHAT_METHOD_NAME, URLS.CHAT_REQUEST_URL, mAuthInfo.OsVersion, mAuthInfo.Device);

            var args = new ChatClientJoinArgs()
            {
                ServerAddress = serverAddress,
                ServerPort = serverPort,
                ChannelUUID = channelUUID,
                AuthInfo = mAuthInfo.Clone() as BackEnd.Chat.AuthClientInfo,
                ChannelType = type
            };

            // The out parameter must be assigned on every path, including the default case, which
            // returns false without calling a client.
            errorInfo = null;

            // JoinChannel does not call CheckChannelType, so Private and out-of-range values fall
            // to default and return false instead of throwing.
            switch (type)
            {
                case ChannelType.Public:
                    return mPublicChannelClient.JoinChannel(args, out errorInfo);


                case ChannelType.Guild:
                    return mGuildChannelClient.JoinChannel(args, out errorInfo);

                default:
                    return false;
            }
        }

        /// <summary>
        /// 채널을 나갑니다.
        /// </summary>
        public void LeaveChannel(ChannelType type)
        {
            CheckChannelType(type);

            switch (type)
            {
                case ChannelType.Public:
                    mPublicChannelClient.LeaveChannel();
                    break;

                case ChannelType.Guild:
                    mGuildChannelClient.LeaveChannel();
                    break;
            }
        }

        /// <summary>
        /// 현재 채팅에 메시지를 보냅니다. Public과 Guild타입만 채팅이 가능하며 최대 1024바이트(if. UTF-8로 한글 1자는 3바이트, 공백포함)까지 보낼 수 있습니다.
        /// </summary>
        /// <param name="message">전송할 메시지</param>
        public void ChatToChannel(ChannelType type, string message)
        {
            CheckChannelType(type);

            switch (type)
            {
                case ChannelType.Public:
                    // Sending is delegated to the client; no length check happens here.
                    mPublicChannelClient.ChatToChannel(message);
                    break;

                case ChannelType.Guild:
                    mGuildChannelClient.ChatToChannel(message);
                    break;
            }

        }

    }
}
