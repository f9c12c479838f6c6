/*
 * Implements a chat client that opens a TLS connection to a chat server, authenticates into a
 * channel, cuts the incoming bytes into length-prefixed frames and passes each frame to a protocol
 * handler. Network callbacks never call the public events directly: they queue actions in
 * mUserWorkItems, and those actions run on the caller's thread only inside Poll. Every field is
 * guarded by mClientCS. Poll also writes the queued outgoing bytes and advances the state through
 * Connecting, Connected, Disconnecting, Disconnected and Cleaned. JoinChannel first polls in a
 * loop until any previous connection reaches Cleaned.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace BackEnd.Chat
{
	public class ChatClient
	{
		/// <summary>
		/// Lock shared by the caller's thread and the I/O callbacks; Monitor is reentrant, so
		/// private methods that lock again while already holding it do not deadlock.
		/// </summary>
		private readonly Object						mClientCS						= new Object();
		/// <summary>
		/// Received bytes collect here until ExtractMessage removes complete frames from the front;
		/// a partial frame waits for the next read.
		/// </summary>
		private readonly ReceiveStream				mReceiveStream					= new ReceiveStream();
		/// <summary>
		/// Outgoing frames queued by PushBackToSendStream wait here until IssueSend drains them
		/// during Poll.
		/// </summary>
		private readonly ReceiveStream				mSendStream						= new ReceiveStream();
		private readonly ReceiveStream				mDoingAsyncSendStream			= new ReceiveStream();
		/// <summary>
		/// Every BeginRead fills this buffer from offset 0, and OnReceived2 copies the bytes read
		/// into mReceiveStream.
		/// </summary>
		private readonly byte[]						mReceiveSocketBuffer			= new byte[Config.SocketRecvSocketBufferSize];

		private TcpClient							mSocketClient;
		private SslStream							mSslStream;
		private bool								mIsClosedSocket;
		/// <summary>
		/// Set while a send or receive is in progress; ProcessHeartbeat waits for both to be false
		/// before it leaves Disconnecting.
		/// </summary>
		private volatile bool						mIsDoingIssueSendOperation;
		private volatile bool						mIsDoingIssueRecvOperation;
		/// <summary>
		/// Stays SessionInfo.None until NotifyEnvironment replaces it; SessionJoinedChannel
		/// compares against None by reference.
		/// </summary>
		private SessionInfo							mSessionInfo					= SessionInfo.None;
		private readonly Dictionary<SessionId, SessionInfo>
													mSessionListInChannel			= new Dictionary<SessionId, SessionInfo>();
		/// <summary>
		/// Ensures OnLeaveChannel is queued at most once per connection, however many disconnect
		/// paths run; Cleanup resets it.
		/// </summary>
		private bool								mIsQueuedLeaveChannelEvent		= false;
		private ChatClientState						mClientState					= ChatClientState.Cleaned;
		private volatile int						mIsProcessingUserWorkItem		= 0;
		/// <summary>
		/// Actions that raise the public events; ProcessUserWorkItem runs them oldest first.
		/// </summary>
		private	List<Action>						mUserWorkItems					= new List<Action>();
		private SessionId							mJoinedChannelId				= SessionId.None;
		private ChatClientJoinArgs					mJoinArgs						= null;

		public SessionListInChannelHandler			OnSessionListInChannel;
		public JoinChannelEventHandler				OnJoinChannel;
		public LeaveChannelEventHandler				OnLeaveChannel;
		public ChatEventHandler						OnChat;
		public ExceptionEventHandler				OnException;

		private readonly Dictionary<InternalProtocol, ProtocolHandler>
													mProtocolHandlers				= new Dictionary<InternalProtocol, ProtocolHandler>();

		/// <summary>
		/// Maps each server-to-client protocol id to its handler; ProcessMessages reports any id
		/// missing from this table through OnException.
		/// </summary>
		public ChatClient()
		{
			// internal
			mProtocolHandlers[(InternalProtocol)S2C.NotifyEnvironment]					= this.ProcessInternalProtocol_NotifyEnvironment;
			mProtocolHandlers[(InternalProtocol)S2C.AuthenticateFailed]					= this.ProcessInternalProtocol_AuthenticateFailed;
			mProtocolHandlers[(InternalProtocol)S2C.SessionListInChannel]				= this.ProcessInternalProtocol_SessionListInChannel;
			mProtocolHandlers[(InternalProtocol)S2C.SessionJoinedChannel]				= this.ProcessInternalProtocol_SessionJoinedChannel;
			mProtocolHandlers[(InternalProtocol)S2C.SessionLeaveChannel]				= this.ProcessInternalProtocol_SessionLeaveChannel;
			mProtocolHandlers[(InternalProtocol)S2C.Relay]								= this.ProcessInternalProtocol_Relay;
		}

		/// <summary>
		/// Falls back to the local session's own info when the id is not in the channel list, so
		/// every event still carries a SessionInfo.
		/// </summary>
		private SessionInfo GetSessionInfo(SessionId id)
		{
			SessionInfo session;
			if(mSessionListInChannel.TryGetValue(id, out session) == false)
			{
				return mSessionInfo;
			}

			return session;
		}

		/// <summary>
		/// Returns false only when a frame length is 0 or larger than MaxPayloadLength, which the
		/// caller treats as a broken stream; otherwise it returns true with zero or more messages.
		/// Example: 10 bytes are buffered and the prefix reads 8. After the 4-byte prefix only 6
		/// bytes remain, which is fewer than 8, so the loop breaks and nothing is consumed.
		/// </summary>
		private bool ExtractMessage(out List<ReceivedMessage> outMessages)
		{
			lock(mClientCS)
			{
				outMessages								= new List<ReceivedMessage>();

				if(mReceiveStream.Length <= 0)
				{
					return true;
				}

				while(true)
				{
					// A new reader over the unconsumed bytes on each pass, so ReadOffset
					// afterwards counts the prefix plus the payload of this one frame.
					Message payloadStream				= new Message(mReceiveStream.Data, mReceiveStream.Position, mReceiveStream.Length);

					if(payloadStream.Length < Config.PayloadLengthSize)
					{
						break;
					}

					if(payloadStream.ReadableLength <= 0)
					{
						break;
					}

					if(payloadStream.ReadableLength < sizeof(uint))
					{
						break;
					}

					UInt32 payloadLength				= payloadStream.ReadUInt32();

					if(payloadLength <= 0 || payloadLength > Config.MaxPayloadLength)
					{
						return false;
					}
					else if(payloadStream.ReadableLength < payloadLength)
					{
						break;
					}

					byte[] payloadData					= payloadStream.Read(Convert.ToInt32(payloadLength));
					ReceivedMessage	msg					= new ReceivedMessage(payloadData, 0, payloadData.Length);

					// The first field of every payload is the protocol id that ProcessMessages
					// dispatches on.
					msg.Protocol = msg.Message.ReadInternalProtocol();
					outMessages.Add(msg);

					// Drops the consumed frame so the next pass starts at the following frame.
					mReceiveStream.PopFront(payloadStream.ReadOffset);
				}
			}

			return true;
		}

		/// <summary>
		/// Does nothing while a send is flagged, when nothing is queued, or when the socket is
		/// closed. Otherwise it moves every queued byte to the staging stream and writes it to the
		/// TLS stream while holding the lock. On failure it runs Cleanup and rethrows, so the
		/// exception reaches whoever called Poll.
		/// </summary>
		private void IssueSend()
		{
			lock(mClientCS)
			{
				if(mIsDoingIssueSendOperation == true || mSendStream.Length <= 0 || mIsClosedSocket == true)
				{
					return;
				}

				try
				{
					mIsDoingIssueSendOperation			= true;

					var sendSize						= mSendStream.Length;

					mDoingAsyncSendStream.PushBack(mSendStream.Data, mSendStream.Position, sendSize);
					mSendStream.PopFront(sendSize);

					mSslStream.Write(mDoingAsyncSendStream.Data, mDoingAsyncSendStream.Position, mDoingAsyncSendStream.Length);
					mDoingAsyncSendStream.PopFront(sendSize);
					mIsDoingIssueSendOperation			= false;
				}
				catch(Exception)
				{
					mIsDoingIssueSendOperation			= false;
					this.Cleanup();
					throw;
				}
			}
		}

		/// <summary>
		/// Starts one asynchronous read; OnReceived2 clears the flag and calls this again, so at
		/// most one read is in progress at a time.
		/// </summary>
		private void IssueReceive()
		{
			lock (mClientCS)
			{
				if (mIsDoingIssueRecvOperation == true || mIsClosedSocket == true)
				{
					return;
				}

				try
				{
					mIsDoingIssueRecvOperation	= true;

					mReceiveSocketBuffer.Initialize();
					mSslStream.BeginRead(mReceiveSocketBuffer, 0, mReceiveSocketBuffer.Length, new AsyncCallback(OnReceived2), mSslStream);
				}
				catch (Exception)
				{
					mIsDoingIssueRecvOperation	= false;
					this.Cleanup();
					throw;
				}
			}
		}

		/// <summary>
		/// Data is discarded rather than buffered when the state is not Connected or the socket is
		/// closed; this is why OnConnected switches to Connected before queuing the authenticate
		/// message.
		/// </summary>
		private void PushBackToSendStream(byte[] data, int offset, int count)
		{
			lock (mClientCS)
			{
				if (data.Length == 0 || mIsClosedSocket == true || mClientState != ChatClientState.Connected)
				{
					return;
				}

				mSendStream.PushBack(data, offset, count);
			}
		}

		private void PushBackToSendStream(Message msg)
		{
			ArraySegment<byte> e = msg.Data;

			this.PushBackToSendStream(e.Array, e.Offset, e.Count);
		}

		/// <summary>
		/// Queues one outcome for the user: a failed OnJoinChannel carrying info if no channel was
		/// joined yet, otherwise a single OnLeaveChannel. Passing true queues no event, which
		/// Internal_LeaveUntilCleaned relies on. It then closes the socket and marks the state
		/// Disconnecting; later Poll calls finish the teardown.
		/// </summary>
		private void ProcessDisconnecting(ErrorInfo info, bool isCalledInternalLeaveUntilCleaned = false)
		{
			lock(mClientCS)
			{
				if(isCalledInternalLeaveUntilCleaned == false)
				{
					if(mJoinedChannelId == SessionId.None)
					{
						this.AddUserWorkItem_OnJoinChannel(info, SessionInfo.None, SessionId.None);
					}
					else
					{
						if(mIsQueuedLeaveChannelEvent == false)
						{
							this.AddUserWorkItem_OnLeaveChannel(info, mSessionInfo, mJoinedChannelId);
							mIsQueuedLeaveChannelEvent = true;
						}
					}
				}

				this.CloseSocket();
				this.ChangeState(ChatClientState.Disconnecting);
			}
		}

		private void ChangeState(ChatClientState state)
		{
			lock(mClientCS)
			{
				mClientState						= state;
			}
		}

		/// <summary>
		/// Runs only once per connection because of mIsClosedSocket. It clears both in-progress
		/// flags so the heartbeat can continue, and pending callbacks return early once they see
		/// the closed flag.
		/// </summary>
		private void CloseSocket()
		{
			lock(mClientCS)
			{
				if(mIsClosedSocket == true)
				{
					return;
				}

				if(mSslStream != null)
				{
					mSslStream.Close();
				}

				if(mSocketClient != null)
				{
					mSocketClient.Close();
				}

				mIsClosedSocket						= true;
				mIsDoingIssueRecvOperation			= false;
				mIsDoingIssueSendOperation			= false;

				this.ChangeState(ChatClientState.Disconnecting);
			}
		}

		/// <summary>
		/// Resets every connection field and enters Cleaned; clearing mIsClosedSocket lets the next
		/// join open a socket. mUserWorkItems is left alone, so events queued earlier are still
		/// delivered by later Poll calls.
		/// </summary>
		private void Cleanup()
		{
			lock(mClientCS)
			{
				mSslStream							= null;
				mSocketClient						= null;

				mReceiveStream.Clear();
				mSendStream.Clear();
				mDoingAsyncSendStream.Clear();
				mReceiveSocketBuffer.Initialize();

				mSessionInfo						= SessionInfo.None;
				mJoinedChannelId					= SessionId.None;

				mSessionListInChannel.Clear();

				mIsProcessingUserWorkItem			= 0;
				mJoinArgs							= null;
				mIsClosedSocket						= false;
				mIsQueuedLeaveChannelEvent			= false;

				this.ChangeState(ChatClientState.Cleaned);
			}
		}

		/// <summary>
		/// Completes teardown over several polls. Example with one event queued: the first Poll
		/// stays in Disconnecting because an item is pending, then delivers it; the second Poll
		/// moves to Disconnected; the third runs Cleanup. Every call also flushes the send queue.
		/// </summary>
		private void ProcessHeartbeat()
		{
			lock(mClientCS)
			{
				switch(mClientState)
				{
					case ChatClientState.Disconnecting:
						if(mIsDoingIssueRecvOperation == false && 
							mIsDoingIssueSendOperation == false && 
							mIsClosedSocket == true && 
							mUserWorkItems.Count <= 0)
						{
							this.ChangeState(ChatClientState.Disconnected);
						}
						break;

					case ChatClientState.Disconnected:
						this.Cleanup();
						break;

					case ChatClientState.Cleaned:
						break;

					case ChatClientState.Connecting:
						break;

					case ChatClientState.Connected:
						break;
				}

				this.IssueSend();
			}
		}

		/// <summary>
		/// Runs queued actions outside the lock, so handlers may call back into the client. An
		/// exception from a handler goes to OnException and the loop continues. Returns the number
		/// of actions run. If the flag is already 1, it returns 0 only when TryEnter cannot take
		/// mClientCS; otherwise it proceeds.
		/// </summary>
		private int ProcessUserWorkItem()
		{
			if(Interlocked.CompareExchange(ref mIsProcessingUserWorkItem, 1, 0) == 1)
			{
				if(Monitor.TryEnter(mClientCS) == false)
				{
					return 0;
				}
				else
				{
					Monitor.Exit(mClientCS);
				}
			}

			try
			{
				Action userWorkItem = null;
				int userWorkItemCount = 0;

				while (true)
				{
					lock (mClientCS)
					{
						if (mUserWorkItems.Count <= 0)
						{
							break;
						}

						userWorkItem = mUserWorkItems[0];
						// Remove deletes the first matching entry, which is the one just taken
						// from index 0.
						mUserWorkItems.Remove(userWorkItem);
					}

					try
					{
						if (userWorkItem != null)
						{
							userWorkItem();
						}
					}
					catch (Exception e)
					{
						if (OnException != null)
						{
							OnException(e);
						}
					}

					++userWorkItemCount;
				}

				return userWorkItemCount;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				Interlocked.Exchange(ref mIsProcessingUserWorkItem, 0);
			}
		}

		/// <summary>
		/// The heartbeat runs before event delivery, so state changes and pending sends happen
		/// before the handlers run.
		/// </summary>
		private int Internal_Poll()
		{
			this.ProcessHeartbeat();
			return this.ProcessUserWorkItem();
		}

		/// <summary>
		/// Throws if already Connected; otherwise it first tears down any previous connection
		/// completely. It resolves the server address, keeps the last IPv4 address found, stores a
		/// clone of args and starts an asynchronous connect. A true result only means the connect
		/// is under way; the outcome of the join arrives later through OnJoinChannel. On failure it
		/// returns false with outInfo set and resets the client.
		/// </summary>
		private bool Internal_Join(ChatClientJoinArgs args, out ErrorInfo outInfo)
		{
			lock(mClientCS)
			{
				if(ChatClientState.Connected == mClientState)
				{
					throw new Exception("ChatClient is working.");
				}
			}

			this.Internal_LeaveUntilCleaned();

			lock(mClientCS)
			{
				outInfo									= new ErrorInfo();
				bool res								= true;

				try
				{
					IPAddress[] hosts					= System.Net.Dns.GetHostAddresses(args.ServerAddress);
					
					if(hosts.Length <= 0)
					{
						throw new Exception("Invalid server address.");
					}

					EndPoint endPoint					= null;

					foreach (var ip in hosts)
					{
						if (ip.AddressFamily == AddressFamily.InterNetwork)
						{
							endPoint = new IPEndPoint(ip, (int)args.ServerPort);
						}
					}

					if (null == endPoint)
					{
						throw new Exception("Chat server has ipv4 not supported.");
					}
					
					// A snapshot, so changes the caller makes to args afterwards do not alter the
					// authenticate message that OnConnected sends.
					mJoinArgs								= args.Clone() as ChatClientJoinArgs;

					var socketError							= SocketError.Success;

					mSocketClient								= new TcpClient(AddressFamily.InterNetwork);
					
					mSocketClient.Client.SendBufferSize			= Config.SocketSendSocketBufferSize;
					mSocketClient.Client.ReceiveBufferSize		= Config.SocketRecvSocketBufferSize;

					var connectOperation					= new SocketAsyncEventArgs();
					connectOperation.UserToken				= this;
					connectOperation.Completed				+= new EventHandler<SocketAsyncEventArgs>(this.OnConnected);
					connectOperation.RemoteEndPoint			= endPoint;
					
					ChangeState(ChatClientState.Connecting);

					// ConnectAsync returns false when it completed synchronously, and Completed is
					// then not raised. A synchronous success therefore calls OnConnected here, and
					// a synchronous failure is reported through the return value.
					if(mSocketClient.Client.ConnectAsync(connectOperation) == false)
					{
						if(connectOperation.SocketError == SocketError.Success)
						{
							this.OnConnected(this, connectOperation);
						}
						else
						{
							socketError							= connectOperation.SocketError;
						}
					}

					if(socketError != SocketError.Success)
					{
						outInfo								= ErrorInfo.From(socketError, ErrorInfo.LocalErrorType.InternalError, string.Empty);
						res									= false;
					}
				}
				catch(SocketException e)
				{
					outInfo								= ErrorInfo.From(e.SocketErrorCode, ErrorInfo.LocalErrorType.OccurException, e.Message);
					res									= false;
				}
				catch(Exception e)
				{
					outInfo								= ErrorInfo.From(SocketError.SocketError, ErrorInfo.LocalErrorType.OccurException, e.Message);
					res									= false;
				}
				finally
				{
					if(res == false)
					{
						this.CloseSocket();
						this.Cleanup();
					}
				}

				return res;
			}
		}

		/// <summary>
		/// Starts a disconnect that queues no event, then blocks, polling every 10 ms until the
		/// state is Cleaned. ProcessDisconnecting sets Disconnecting even if the client was already
		/// Cleaned, so this always takes at least two polls, and events queued earlier can be
		/// raised inside this call.
		/// </summary>
		private void Internal_LeaveUntilCleaned()
		{
			lock(mClientCS)
			{
				this.ProcessDisconnecting(ErrorInfo.From(System.Net.Sockets.SocketError.Success, ErrorInfo.LocalErrorType.DisconnectFromLocal, string.Empty), true);
			}

			while(true)
			{
				lock(mClientCS)
				{
					if(ChatClientState.Cleaned == mClientState)
					{
						break;
					}
				}

				this.Internal_Poll();

				Thread.Sleep(10);
			}

			this.Cleanup();
		}

		/// <summary>
		/// Requires Connected and a channel id set by NotifyEnvironment. The length is counted in
		/// characters against MaxChatLength (255). The message is only queued; the heartbeat of the
		/// next Poll writes it.
		/// </summary>
		private void Internal_ChatToChannel(string chat)
		{
			lock(mClientCS)
			{
				if (mClientState != ChatClientState.Connected)
				{
					throw new Exception("Not connected.");
				}

				if (mJoinedChannelId == SessionId.None)
				{
					throw new Exception(string.Format("Invalid channel. channelId: {0}", mJoinedChannelId));
				}

				if(chat.Length > Config.MaxChatLength)
				{
					throw new Exception(string.Format("Maximum chat size if {0} byte.", Config.MaxChatLength));
				}

				this.PushBackToSendStream(ProtocolEncoder.Encode_ChatToChannel(chat, mJoinedChannelId));
			}
		}

		/// <summary>
		/// Runs on the receive callback's thread under the lock. A failure in one message,
		/// including an unknown protocol id, is queued for OnException, and the remaining messages
		/// are still handled.
		/// </summary>
		private void ProcessMessages(List<ReceivedMessage> messages)
		{
			lock(mClientCS)
			{
				foreach(ReceivedMessage msg in messages)
				{
					try
					{
						ProtocolHandler handler;

						if(mProtocolHandlers.TryGetValue(msg.Protocol, out handler) == false)
						{
							throw new Exception(string.Format("Unknown protocol. id: {0}", msg.Protocol));
						}
						else if(handler != null)
						{
							handler(msg.Message);
						}
					}
					catch(Exception e)
					{
						this.AddUserWorkItem_OnException(e);
					}
				}
			}
		}
		/// <summary>
		/// Reads the local nickname, session id and channel id in that order. Once mJoinedChannelId
		/// is set, later disconnects raise OnLeaveChannel instead of a failed OnJoinChannel.
		/// </summary>
		private bool ProcessInternalProtocol_NotifyEnvironment(Message msg)
		{
			lock(mClientCS)
			{
				mSessionInfo						= new SessionInfo();
				mSessionInfo.NickName				= msg.ReadString();
				mSessionInfo.SessionId				= msg.ReadSessionId();

				// channel
				mJoinedChannelId					= msg.ReadSessionId();

				AddUserWorkItem_OnJoinChannel(ErrorInfo.Success, mSessionInfo, mJoinedChannelId);
			}

			return true;
		}

		/// <summary>
		/// Reads the error code and text, then disconnects with AuthenticationFailed; while no
		/// channel id is set, the user receives this as a failed OnJoinChannel.
		/// </summary>
		private bool ProcessInternalProtocol_AuthenticateFailed(Message msg)
		{
			var errCode							= msg.ReadErrorCode();
			var message							= msg.ReadString();

			this.ProcessDisconnecting(ErrorInfo.From(SocketError.Success, ErrorInfo.LocalErrorType.AuthenticationFailed, (int)errCode, message), false);

			return true;
		}

		/// <summary>
		/// Reads a 16-bit count followed by that many nickname and session id pairs. Dictionary.Add
		/// throws on a duplicate id, and ProcessMessages turns that into OnException. The event
		/// receives a copy of all listed sessions.
		/// </summary>
		private bool ProcessInternalProtocol_SessionListInChannel(Message msg)
		{
			var sessionCount					= msg.ReadInt16();

			for(var i = 0; i < sessionCount; ++i)
			{
				var session						= new SessionInfo();
				session.NickName				= msg.ReadString();
				session.SessionId				= msg.ReadSessionId();

				mSessionListInChannel.Add(session.SessionId, session);
			}

			AddUserWorkItem_OnSessionListInChannel(new List<SessionInfo>(mSessionListInChannel.Values), mJoinedChannelId);

			return true;
		}

		/// <summary>
		/// All fields are read before the check, so the message is fully consumed either way. Until
		/// NotifyEnvironment has run, the message is ignored; after that the session is added (a
		/// duplicate id throws) and OnJoinChannel is queued for it.
		/// </summary>
		private bool ProcessInternalProtocol_SessionJoinedChannel(Message msg)
		{
			var nickName					= msg.ReadString();
			var sessionId					= msg.ReadSessionId();
			var channelId					= msg.ReadSessionId();

			lock(mClientCS)
			{
				// 최초 채널 입장 채팅방
				if((object)mSessionInfo == SessionInfo.None)
				{
					return true;
				}

				var session						= new SessionInfo()
				{
					NickName					= nickName,
					SessionId					= sessionId,
				};

				mSessionListInChannel.Add(session.SessionId, session);

				this.AddUserWorkItem_OnJoinChannel(ErrorInfo.Success, session, channelId);
			}

			return true;
		}

		/// <summary>
		/// The nickname is read only to advance past it; the sender is resolved by id and falls
		/// back to the local session.
		/// </summary>
		private bool ProcessInternalProtocol_SessionLeaveChannel(Message msg)
		{
			var nickName					= msg.ReadString();
			var sessionId					= msg.ReadSessionId();
			var channelId					= msg.ReadSessionId();

			var sessionInfo					= GetSessionInfo(sessionId);
			this.AddUserWorkItem_OnLeaveChannel(ErrorInfo.Success, sessionInfo, channelId);
			return true;
		}

		/// <summary>
		/// A relayed payload starts with the sender id and a content protocol; only Chat is acted
		/// on, and every other value is ignored.
		/// </summary>
		private bool ProcessInternalProtocol_Relay(Message msg)
		{
			var from						= msg.ReadSessionId();
			var protocol					= msg.ReadContentProtocol();

			switch(protocol)
			{
				case ContentProtocol.Raw:
					// unused
					break;

				case ContentProtocol.Chat:
					this.ProcessContentProtocol_Chat(from, msg);
					break;

				default:
					break;
			}

			return true;
		}

		private bool ProcessContentProtocol_Chat(SessionId from, Message msg)
		{
			var chat = msg.ReadString();
			var sessionInfo = GetSessionInfo(from);
			this.AddUserWorkItem_OnChat(sessionInfo, chat);

			return true;
		}

		#region Export to user
		/// <summary>
		/// Must be called regularly: each call writes queued sends, advances teardown and raises
		/// queued events on the calling thread. Returns the number of events delivered.
		/// </summary>
		public int Poll()
		{
			return this.Internal_Poll();
		}

		/// <summary>
		/// Blocks until any previous connection is cleaned, and may raise queued events while it
		/// waits.
		/// </summary>
		public bool JoinChannel(ChatClientJoinArgs args, out ErrorInfo outInfo)
		{
			return this.Internal_Join(args, out outInfo);
		}
		/// <summary>
		/// Does not block: it queues the leave event (or a failed join if not yet joined) and
		/// closes the socket; later Poll calls complete the teardown.
		/// </summary>
		public void LeaveChannel()
		{
			this.ProcessDisconnecting(ErrorInfo.From(System.Net.Sockets.SocketError.Success, ErrorInfo.LocalErrorType.DisconnectFromLocal, string.Empty), false);
		}

		public void ChatToChannel(string chat)
		{
			this.Internal_ChatToChannel(chat);
		}

		public bool Connected
		{
			get
			{
				return mClientState == ChatClientState.Connected;
			}
		}

		public bool IsValidChannel
		{
			get
			{
				return (uint)mJoinedChannelId > 101;
			}
		}

		public SessionId SessionID
		{
			get
			{
				if (!IsValidChannel)
				{
					return SessionId.None;
				}

				return mSessionInfo.SessionId;
			}
		}
		#endregion
		#region SocketComplete
		/// <summary>
		/// Accepts the server certificate only when no policy errors were reported.
		/// </summary>
		private bool ValidateCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// Called by the socket's completion or directly by Internal_Join, and ignored if the
		/// socket was closed in the meantime. On success it performs the TLS handshake
		/// synchronously, enters Connected, queues the authenticate message and starts the receive
		/// loop. Any failure goes through ProcessDisconnecting, so the user sees a failed
		/// OnJoinChannel.
		/// </summary>
		private void OnConnected(object sender, SocketAsyncEventArgs args)
		{
			lock (mClientCS)
			{
				if (mIsClosedSocket == true)
				{
					return;
				}

				if (args.SocketError != SocketError.Success)
				{
					ProcessDisconnecting(ErrorInfo.From(args.SocketError, ErrorInfo.LocalErrorType.ConnectFailed, "Connect failed."), false);
					return;
				}
				
				try
				{
					//ssl
					mSslStream = new SslStream(
						mSocketClient.GetStream(),
						false,
						new RemoteCertificateValidationCallback(ValidateCertificate),
						null
						);

					mSslStream.AuthenticateAsClient("chat-server.example", null, SslProtocols.Tls, false);

					ChangeState(ChatClientState.Connected);
					PushBackToSendStream(ProtocolEncoder.Encode_C2S_Authenticate(mJoinArgs.ChannelType, mJoinArgs.ChannelUUID, mJoinArgs.AuthInfo));
					IssueReceive();
				}
				catch(AuthenticationException e)
				{
					ProcessDisconnecting(ErrorInfo.From(SocketError.Success, ErrorInfo.LocalErrorType.SslHandshakeFailed, e.Message), false);
				}
				catch(Exception e)
				{
					ProcessDisconnecting(ErrorInfo.From(SocketError.SocketError, ErrorInfo.LocalErrorType.ConnectFailed, e.Message), false);
				}
			}
		}

		/// <summary>
		/// Completion for an asynchronous write whose AsyncState carries the byte count; it drops
		/// that many staged bytes and tries to send more, and disconnects on error.
		/// </summary>
		private void OnSent2(IAsyncResult result)
		{
			lock (mClientCS)
			{
				mIsDoingIssueSendOperation = false;

				try
				{

					var sendedSize = (int)result.AsyncState;
					mSslStream.EndWrite(result);

					if (mIsClosedSocket == true)
					{
						return;
					}

					mDoingAsyncSendStream.PopFront(sendedSize);

					IssueSend();
				}
				catch (Exception e)
				{
					ProcessDisconnecting(ErrorInfo.From(SocketError.SocketError, ErrorInfo.LocalErrorType.DisconnectFromLocal, e.Message), false);
				}
			}
		}

		/// <summary>
		/// The flag is cleared first so the IssueReceive at the end can start the next read. A read
		/// of 0 bytes means the server closed the connection. Otherwise the bytes are appended,
		/// split into frames, dispatched, and the read is started again. Errors disconnect instead
		/// of escaping the I/O thread.
		/// </summary>
		private void OnReceived2(IAsyncResult result)
		{
			lock (mClientCS)
			{
				mIsDoingIssueRecvOperation = false;

				try
				{
					var sslstream = result.AsyncState as SslStream;
					var recvedSize = sslstream.EndRead(result);

					if (mIsClosedSocket == true)
					{
						return;
					}
					else if (recvedSize <= 0)
					{
						ProcessDisconnecting(ErrorInfo.From(SocketError.Success, ErrorInfo.LocalErrorType.DisconnectFromRemote, "Disconnected from server."), false);
						return;
					}

					mReceiveStream.PushBack(mReceiveSocketBuffer, 0, recvedSize);
					List<ReceivedMessage> messages;

					if (!ExtractMessage(out messages))
					{
						ProcessDisconnecting(ErrorInfo.From(SocketError.Success, ErrorInfo.LocalErrorType.BrokenReceiveStream, "Local receive stream is broken."), false);
						return;
					}

					ProcessMessages(messages);
					IssueReceive();
				}
				catch (Exception e)
				{
					ProcessDisconnecting(ErrorInfo.From(SocketError.SocketError, ErrorInfo.LocalErrorType.DisconnectFromLocal, e.Message), false);
				}
			}
		}
		#endregion
		#region AddUserWorkItem
		private void AddUserWorkItem(Action userWorkItem)
		{
			lock (mClientCS)
			{
				mUserWorkItems.Add(userWorkItem);
			}
		}

		/// <summary>
		/// The arguments are captured when the action is queued, but the event field is read when
		/// it runs, so a handler attached after queuing still receives the event.
		/// </summary>
		private void AddUserWorkItem_OnSessionListInChannel(List<SessionInfo> sessionList, SessionId channelId)
		{
			this.AddUserWorkItem(() =>
			{
				if (OnSessionListInChannel != null)
				{
					OnSessionListInChannel(sessionList, channelId);
				}
			});
		}

		private void AddUserWorkItem_OnJoinChannel(ErrorInfo errInfo, SessionInfo session, SessionId channelId)
		{
			this.AddUserWorkItem(() =>
			{
				if (OnJoinChannel != null)
				{
					OnJoinChannel(errInfo, session, channelId);
				}
			});
		}

		private void AddUserWorkItem_OnLeaveChannel(ErrorInfo errInfo, SessionInfo session, SessionId channelId)
		{
			this.AddUserWorkItem(() =>
			{
				if (OnLeaveChannel != null)
				{
					OnLeaveChannel(errInfo, session, channelId);
				}
			});
		}

		private void AddUserWorkItem_OnChat(SessionInfo from, string message)
		{
			this.AddUserWorkItem(() =>
			{
				if (OnChat != null)
				{
					OnChat(from, message);
				}
			});
		}

		private void AddUserWorkItem_OnException(Exception e)
		{
			this.AddUserWorkItem(() =>
			{
				if (OnException != null)
				{
					OnException(e);
				}
			});
		}
		#endregion
		/// <summary>
		/// ProcessMessages ignores the return value; handlers signal failure by throwing.
		/// </summary>
		private delegate bool ProtocolHandler(Message msg);
	}
}
#pragma warning restore 1591
