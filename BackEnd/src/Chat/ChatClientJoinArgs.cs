/*
 * Holds the server address, channel and authentication data for one join. Clone copies every field
 * and clones AuthInfo so ChatClient keeps its own snapshot.
 */
#pragma warning disable 1591
namespace BackEnd.Chat
{
	public class ChatClientJoinArgs : System.ICloneable
	{
		public AuthClientInfo	AuthInfo			= new AuthClientInfo();

		public string			ServerAddress		{ get; set; }
		public ushort			ServerPort			{ get; set; }

		public ChannelType		ChannelType			{ get; set; }
		public string			ChannelUUID			{ get; set; } // 사설 룸에 조인하기 위해 필요한 uuid

		/// <summary>
		/// string.Copy throws on null, so ServerAddress must be set; ChannelUUID may be null.
		/// </summary>
		public object			Clone()
		{
			return new ChatClientJoinArgs()
			{
				ServerAddress					= string.Copy(ServerAddress),
				ServerPort						= ServerPort,

				ChannelType						= ChannelType,
				ChannelUUID						= ChannelUUID == null ? null : string.Copy(ChannelUUID),

				AuthInfo						= AuthInfo.Clone() as AuthClientInfo,
			};
		}
	}
}
#pragma warning restore 1591
