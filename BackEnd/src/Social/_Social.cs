using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Social
{
    /// <summary>
    /// Backend.Social: friends, guilds, the mailbox, and the lookup of gamers by nickname.
    /// </summary>
    public class _Social
    {
        public Friend Friend { get; private set; }
        public Guild Guild { get; private set; }
        public Post Post { get; private set; }

        internal _Social()
        {
            Friend = Friend.InitInstance();
            Guild = Guild.InitInstance();
            Post = new Post();
        }

        /// <summary>
        /// The inDates of the gamers with this nickname; the nickname goes into the path as it is.
        /// </summary>
        public BackendReturnObject GetGamerIndateByNickname(string nickname)
        {
            RequestArgument requestArgument = new RequestArgument
            {
                RequestUrl = URLS.GET_INDATES_BY_NICKNAME + nickname
            };
            return ServerNetWork.GetInstance().GET(requestArgument);
        }
    }
}
