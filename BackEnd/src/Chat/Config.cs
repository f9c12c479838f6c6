/*
 * Constants for socket buffer sizes, message framing and chat length used by the chat client.
 */
#pragma warning disable 1591
namespace BackEnd.Chat
{
	class Config
	{
		// protocol
		public static readonly uint InternalProtocolVersion			= 4;

		// socket
		public static readonly int SocketRecvSocketBufferSize		= 16 * 1024;
		public static readonly int SocketSendSocketBufferSize		= 16 * 1024;
		public static readonly bool SocketTcpNoDelay				= true;

		public static readonly int IssueSendEverySessionIntervalMs	= 1;
		/// <summary>
		/// Largest accepted payload: 32 KB, twice the 16 KB receive buffer. ExtractMessage rejects
		/// longer lengths as a broken stream.
		/// </summary>
		public static readonly int MaxPayloadLength					= SocketRecvSocketBufferSize * 2;
		public static readonly int PayloadLengthSize				= 4;
		public static readonly int MaxChatLength					= 255; //채팅최대길이
	}
}
#pragma warning restore 1591
