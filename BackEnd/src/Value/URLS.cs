/*
 * Builds, once at type initialization, the absolute URL of each backend endpoint as a static
 * string. Most host addresses are formatted with an environment prefix and passed through Host, so
 * a GAME_SERVER_URL override can swap their scheme and host. The remaining entries append
 * versioned paths to those bases and so inherit the same host. Some entries end in a slash for an
 * appended segment, and a few are string.Format templates with numbered slots. Every value is
 * fixed at initialization, so changing the environment variable later has no effect.
 */
using System;

namespace BackEnd.Value
{
    /// <summary>
    /// Endpoint table. Static initializers run in textual order, so every field must be declared
    /// after the fields it concatenates; moving one above its base would read null and build a URL
    /// missing its prefix.
    /// </summary>
    internal static class URLS
    {
        private static string alpha = "alpha.";
        private static string beta = "beta.";
        private static string live = string.Empty;
        private static readonly string version = live;

        /// <summary>
        /// GAME_SERVER_URL (e.g. http://127.0.0.1:7070), read once: when set, the auth, api, lobby
        /// and www addresses go to that base instead, path kept.
        /// </summary>
        private static readonly string gameServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL");

        private static string Host(string url)
        {
            if (string.IsNullOrEmpty(gameServerUrl))
            {
                return url;
            }
            // Only the text before the first path slash is replaced, so format slots and query
            // strings later in the path survive the swap.
            return gameServerUrl.TrimEnd('/') + url.Substring(url.IndexOf('/', url.IndexOf("://") + 3));
        }

        /// <summary>
        /// The {0} slot sits right before the domain, so each prefix must end with a dot or be
        /// empty.
        /// </summary>
        internal static string authBaseURL = Host(string.Format("https://auth.{0}thebackend.io/federation", version));
        /// <summary>
        /// Every gameBaseURL-plus-path entry below inherits any override from here, because the
        /// redirect is applied once to this base rather than to each endpoint.
        /// </summary>
        internal static string gameBaseURL = Host(string.Format("https://api.{0}thebackend.io/data", version));
        internal static string VALIDATESERVERSETTING = Host(string.Format("https://auth.{0}thebackend.io/game/setting/v1", version));

        internal static string TIME_GET = gameBaseURL + "/time/v1";
        internal static string GET_SERVER_STATUS = gameBaseURL + "/setting/project";
        /// <summary>
        /// A trailing slash marks an endpoint whose caller appends an identifier or path segment;
        /// keep the slash when editing these.
        /// </summary>
        internal static string GET_LATEST_VERSION = gameBaseURL + "/setting/version/";

        /// <summary>
        /// Holds the same string as GET_PROBABILITY_CARD in the Random region.
        /// </summary>
        internal static string GET_RANDOM_VALUE = gameBaseURL + "/random/v1";
        internal static string GET_IMAGE_URL = gameBaseURL + "/image/v1";

        /// <summary>
        /// The lobby channel addresses use their own host, so each goes through Host directly
        /// instead of building on gameBaseURL.
        /// </summary>
        internal static string GET_CHANNEL_LIST = Host(string.Format("https://lobby.{0}thebackend.io/chatChannel/public/v1", version));
        internal static string GET_GUILD_CHANNEL = Host(string.Format("https://lobby.{0}thebackend.io/chatChannel/guild/v1", version));

        /// <summary>
        /// CHAT_REQUEST_URL below is not passed through Host, so it keeps the thebackend.io chat
        /// host even when GAME_SERVER_URL is set.
        /// </summary>
        internal static string CHAT_METHOD_NAME = "STREAM";
        /// <summary>
        /// Chat and lobby live on their own hosts but share the same environment prefix as the API
        /// host.
        /// </summary>
        internal static string CHAT_REQUEST_URL = string.Format("https://chat.{0}thebackend.io", version);

        internal static string GET_CHAT_STATUS = gameBaseURL + "/chat/v1";
        internal static string Get_CHAT_FilterVer = gameBaseURL + "/chat/v1/filterVersion";
        internal static string Get_CHAT_FilterList = gameBaseURL + "/chat/v1/filterList";

        /// <summary>
        /// Auth endpoints build on authBaseURL, so they follow its host and any override.
        /// </summary>
        internal static string FEDERATION_URL = authBaseURL + "/authorize/v1.1";
        internal static string UPDATE_FEDRATION_EMAIL = authBaseURL + "/gamer/email/v1.4";
        internal static string TOKEN_GENERATE = authBaseURL + "/token/v1.5";
        internal static string TOKEN_DELETE = authBaseURL + "/logout/v1.1";
        internal static string CHECK_USER = authBaseURL + "/gamer/v1.1";

        internal static string USER_INFO = gameBaseURL + "/gamer/v1.2";

        /// <summary>
        /// Holds the same string as USER_INFO, so the two differ only in how callers use them.
        /// </summary>
        internal static string SIGNOUT_URL = gameBaseURL + "/gamer/v1.2";

        internal static string NICKNAME_URL = gameBaseURL + "/gamer/v1.4/nickname";
        internal static string GET_INDATES_BY_NICKNAME = gameBaseURL + "/gamer/v1.2/nickname/";

        #region friend

        /// <summary>
        /// friendBaseURL must stay above the friend entries. GET_FRIEND_LIST and ACCEPT_FRIEND are
        /// identical strings, and so are GET_RECEIVED_REQUEST_LIST and REQUEST_FRIEND.
        /// </summary>
        internal static string friendBaseURL = gameBaseURL + "/social/friend";
        internal static string GET_FRIEND_LIST = friendBaseURL + "/v1.2";
        internal static string GET_RECEIVED_REQUEST_LIST = friendBaseURL + "/requestFriend/v1.2";
        internal static string GET_SENT_REQUEST_LIST = friendBaseURL + "/sendFriendRequest/v1.2";
        internal static string REQUEST_FRIEND = friendBaseURL + "/requestFriend/v1.2";
        internal static string REVOKE_REQUEST_FRINED = friendBaseURL + "/sendFriendRequest/v1.2/";
        internal static string ACCEPT_FRIEND = friendBaseURL + "/v1.2";
        internal static string REJECT_FRIEND = friendBaseURL + "/requestFriend/v1.2/";
        internal static string BREAK_FIREND = friendBaseURL + "/v1.2/";
        #endregion

        #region message

        internal static string messageBaseURL = gameBaseURL + "/social/message";
        internal static string GET_RECEIVED_MESSAGE_LIST = messageBaseURL + "/receive/v1";
        /// <summary>
        /// Single-message and delete endpoints reuse the list URL plus a slash, so changing the
        /// list path moves all three.
        /// </summary>
        internal static string GET_RECEIVED_MESSAGE = GET_RECEIVED_MESSAGE_LIST + "/";
        internal static string GET_SENT_MESSAGE_LIST= messageBaseURL + "/send/v1";
        internal static string GET_SENT_MESSAGE = GET_SENT_MESSAGE_LIST + "/";
        internal static string SEND_MESSAGE = messageBaseURL + "/v1";
        internal static string DELETE_RECEVIED_MESSAGE = GET_RECEIVED_MESSAGE;
        internal static string DELETE_SENT_MESSAGE = GET_SENT_MESSAGE;

        #endregion

        #region guild

        internal static string guildBaseURL = gameBaseURL + "/social/guild";
        
        /// <summary>
        /// Guild actions carry different version segments (v1, v1.1, v1.2), so each entry is edited
        /// on its own rather than through a shared version.
        /// </summary>
        internal static string CREATE_GUILD = guildBaseURL + "/v1.2";
        internal static string MODIFIY_GUILD = guildBaseURL + "/v1";
        internal static string GET_GUILD_INFO = guildBaseURL + "/v1/";
        internal static string GET_GUILD_LIST = guildBaseURL + "/v1";
        internal static string GET_MY_GUILD_INFO = guildBaseURL + "/v1/myGuild";
        internal static string APPLY_GUILD = guildBaseURL + "/v1.1/";
        internal static string WITHDRAW_GUILD = guildBaseURL + "/v1/member";

        /// <summary>
        /// Holds the same string as GET_GUILD_INFO.
        /// </summary>
        internal static string GET_GUILD_MEMER_LIST = guildBaseURL + "/v1/";

        internal static string NOMINATE_MASTER = guildBaseURL + "/v1/master/";


        #region 길드가입관리

        /// <summary>
        /// Nominating and releasing a vice master use one identical URL.
        /// </summary>
        internal static string NOMINATE_VICE_MASTER = guildBaseURL + "/v1/viceMaster/";
        internal static string RELEASE_VICE_MASTER = guildBaseURL + "/v1/viceMaster/";

        internal static string GET_APPLICANT = guildBaseURL + "/v1.2/applicant";
        /// <summary>
        /// Approve and reject share one applicant URL; both end in a slash for the appended
        /// segment.
        /// </summary>
        internal static string APPROVE_APPLICANT = guildBaseURL + "/v1.2/applicant/";
        internal static string REJECT_APPLICANT = guildBaseURL + "/v1.2/applicant/";

        internal static string EXPEL_MEMBER = guildBaseURL + "/v1/member/";
        internal static string USE_GOODS = guildBaseURL + "/v1.1/goods";

        #endregion

        internal static string NOTICE_LIST_GET = gameBaseURL + "/notice/v1.1";
        /// <summary>
        /// NOTICE_TEMP below goes through Host, so an override replaces its www host while its
        /// path, including the {0} slot, stays.
        /// </summary>
        internal static string NOTICE_ONE_GET = gameBaseURL + "/notice/v1.1/";
        /// <summary>
        /// Unlike the others this ignores the environment prefix; {0} is filled by the caller
        /// through string.Format.
        /// </summary>
        internal static string NOTICE_TEMP = Host("https://www.thebackend.io/{0}/project/notice/emergency.json");
        internal static string EVENT_LIST_GET = gameBaseURL + "/event/v1.1";
        internal static string EVENT_ONE_GET = gameBaseURL + "/event/v1.1/";

        #endregion

        #region rank

        /// <summary>
        /// Has no version segment, unlike the single-rank endpoint.
        /// </summary>
        internal static string RANK_LIST_GET = gameBaseURL + "/rank";
        internal static string RANK_ONE_GET = gameBaseURL + "/rank/v2.1/";
        /// <summary>
        /// Format template: {0} and {1} must be filled with string.Format before use, not
        /// concatenated.
        /// </summary>
        internal static string GET_GAMER_RANK = gameBaseURL + "/rank/v2.1/{0}/gamer?gap={1}";
        /// <summary>
        /// string.Format(GET_RANK_BY_SCORE, "abc", 100) yields a URL ending in
        /// /rank/v2.1/abc/score/100. GET_GAMER_RANK above already holds a query string, so nothing
        /// can be appended to it as a path.
        /// </summary>
        internal static string GET_RANK_BY_SCORE = gameBaseURL + "/rank/v2.1/{0}/score/{1}";

        #endregion

        #region GAMEINFO       
        internal static string GAMEINFO_GET_TABLE_LIST = gameBaseURL + "/gameInfo/v1.2/table";

        /// <summary>
        /// GAMEINFO_GET_ONE, INSERT, DELETE and UPDATE are all the same string.
        /// </summary>
        internal static string GAMEINFO_GET_ONE = gameBaseURL + "/gameInfo/v1.3/";

        internal static string GAMEINFO_GET_PUBLIC_LIST_BYINDATE = gameBaseURL + "/gameInfo/v1.3/public/";

        internal static string GAMEINFO_GET_PRIVATE_LIST = gameBaseURL + "/gameInfo/v1.3/private/";

        /// <summary>
        /// Holds the same string as GAMEINFO_GET_PUBLIC_LIST_BYINDATE.
        /// </summary>
        internal static string GAMEINFO_GET_PUBLIC_LIST = gameBaseURL + "/gameInfo/v1.3/public/";

        internal static string GAMEINFO_INSERT = gameBaseURL + "/gameInfo/v1.3/";
        internal static string GAMEINFO_DELETE = gameBaseURL + "/gameInfo/v1.3/";
        internal static string GAMEINFO_UPDATE = gameBaseURL + "/gameInfo/v1.3/";

        internal static string GAMEINFO_INSERT_LOG = gameBaseURL + "/gameLog/";
        #endregion

        internal static string GET_CHARTLIST = gameBaseURL + "/chart/v1.1";
        /// <summary>
        /// Carries no version, so the caller's appended segment follows /chart/ directly.
        /// </summary>
        internal static string GET_CHART = gameBaseURL + "/chart/";
        

        internal static string GET_CHARTLIST_V2 = gameBaseURL + "/chart/v2";
        internal static string GET_CHART_V2 = gameBaseURL + "/chart/v2/";

        internal static string COUPON_LIST = gameBaseURL + "/coupon";
        internal static string COUPON_USE = gameBaseURL + "/coupon/v1.1";

        internal static string COUPON_LIST_V2 = gameBaseURL + "/coupon/v2";
        /// <summary>
        /// Holds the same string as COUPON_LIST_V2.
        /// </summary>
        internal static string COUPON_USE_V2 = gameBaseURL + "/coupon/v2";

        internal static string PUSH_DEVICETOKEN = gameBaseURL + "/push";
        internal static string DELETE_DEVICETOKEN = gameBaseURL + "/push/gamer/v1";

        internal static string ROOM_URL = gameBaseURL + "/room";

        internal static string RECEIPT_URL = gameBaseURL + "/receipt/v1.1";

        internal static string PRODUCT_URL = gameBaseURL + "/billing/product";

        internal static string TBC_URL = gameBaseURL + "/billing/tbc";

        /// <summary>
        /// Builds on TBC_URL, so it must stay below it; the result ends in /billing/tbc/v1.1.
        /// </summary>
        internal static string TBC_USE_URL = TBC_URL + "/v1.1";

        #region POST

        internal static string SEND_POST = gameBaseURL + "/post/v1";
        /// <summary>
        /// Holds the same string as SEND_POST.
        /// </summary>
        internal static string GET_POST_LIST = gameBaseURL + "/post/v1";
        internal static string RECEIVE_POSTITEM_USER = gameBaseURL + "/post/v1/user";
        internal static string RECEIVE_POSTITEM_ADMIN = gameBaseURL + "/post/v1/admin";
        internal static string RECEIVE_ALL_ADMIN_POST = gameBaseURL + "/post/v1/receiveAllPost";
        internal static string DELETE_POSTITEM = gameBaseURL + "/post/v1/";

        #endregion

        #region Random

        internal static string GET_PROBABILITY_CARD = gameBaseURL + "/random/v1";
        internal static string GET_PROBABILITY = gameBaseURL + "/random/v1/";
        /// <summary>
        /// Same two-slot template as the other probability endpoint; both slots must be supplied.
        /// </summary>
        internal static string GET_PROBABILITYS = gameBaseURL + "/random/v1/{0}/{1}";

        #endregion

        #region Probability

        internal static string GET_PROBABILITY_CARD_V2 = gameBaseURL + "/probability/v1";
        internal static string GET_PROBABILITY_V2 = gameBaseURL + "/probability/v1/";
        /// <summary>
        /// Same two-slot layout as the Random template but under /probability;
        /// string.Format(GET_PROBABILITYS_V2, "a", "b") ends in /probability/v1/a/b.
        /// </summary>
        internal static string GET_PROBABILITYS_V2 = gameBaseURL + "/probability/v1/{0}/{1}";

        #endregion
    }
}
