/*
 * Defines the session record, the session-ID enumeration with its reserved well-known values, and
 * the channel kinds sent as single bytes.
 */
using System;

namespace BackEnd.Chat
{
    public class SessionInfo // 세션 정보는 나에게 반환될 때 닉네임까지 쨘 해서 
    {
        public string NickName;
        public SessionId SessionId;

        public readonly static SessionInfo None = new SessionInfo()
        {
            NickName = String.Empty,
            SessionId = global::BackEnd.Chat.SessionId.None
        };

        /// <summary>
        /// Two SessionInfo values are equal when their SessionId values match. NickName is ignored,
        /// and null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            SessionInfo s = obj as SessionInfo;
            if (s == null)
            {
                return false;
            }

            return SessionId.Equals(s.SessionId);
        }

        /// <summary>
        /// Derived from SessionId alone, so it stays consistent with Equals: sessions with
        /// different nicknames hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return -1268064950 + SessionId.GetHashCode();
        }
    }

    public enum SessionId : uint
    {
        None = 0,
        Reserve = 94,
        CandidateChannel = 96,
        LoopBack = 97,
        Server = 98,
        EverySession = 99,
        All = 100,
        WellKnownIdEnd = 101,
    }

    public enum ChannelType : sbyte
    {
        Public = 0,
        Guild,
        Private,

        End,
    }
}
