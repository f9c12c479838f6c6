/*
 * Builds outgoing client packets. Each encoder writes a one-byte InternalProtocol tag and its
 * fields into a fresh Message, then AddPayloadLength wraps it in a length-prefixed frame.
 */
namespace BackEnd.Chat
{
    sealed class ProtocolEncoder
    {
        /// <summary>
        /// msg.Length is an int, so the prefix is a 4-byte Int32 that does not count itself. For
        /// example, a 10-byte payload becomes a 14-byte frame whose first field is 10.
        /// </summary>
        public static Message AddPayloadLength(Message msg)
        {
            Message lengthAddedmsg = new Message();
            lengthAddedmsg.Write(msg.Length);
            lengthAddedmsg.Write(msg);
            return lengthAddedmsg;
        }

        public static Message Encode_C2S_Authenticate(ChannelType channelType, string channelUUID, AuthClientInfo authInfo)
        {
            Message msg = new Message();
            msg.Write(InternalProtocol.C2S_Authenticate);
            msg.Write(Config.InternalProtocolVersion);
            msg.Write(channelType);
            msg.Write(channelUUID);
            msg.Write(authInfo);

            return AddPayloadLength(msg);
        }

        public static Message Encode_ChatToChannel(string chat, SessionId channelId)
        {
            Message msg = new Message();
            msg.Write(InternalProtocol.C2S_ToChannel);
            msg.Write((ushort)1);
            msg.Write(channelId);
            msg.Write(ContentProtocol.Chat);
            msg.Write(chat);

            return AddPayloadLength(msg);
        }
    }
}
