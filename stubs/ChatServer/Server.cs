// Stands in for the game's chat server: TLS on loopback, the chat client's length-prefixed frames, channels that relay chats and announce joins and leaves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace ChatServer
{
    /// <summary>
    /// Frames are [int32 payload length][payload], little-endian; a payload starts with an sbyte protocol id.
    /// A string is a uint16 UTF-8 byte count and the bytes; session and channel ids are uint32.
    /// </summary>
    public class Server
    {
        const sbyte Authenticate = 1, NotifyEnvironment = 2, AuthenticateFailed = 3, ToChannel = 5, Relay = 6,
            SessionListInChannel = 8, SessionJoinedChannel = 9, SessionLeaveChannel = 10;
        const uint ProtocolVersion = 4;
        const int MaxPayloadLength = 32 * 1024;

        class Session
        {
            public SslStream Ssl;
            public string NickName;
            public uint Id;
            public uint ChannelId;
        }

        readonly TcpListener mListener;
        readonly X509Certificate2 mCertificate;
        readonly Func<string, string> mNickNameOf;
        readonly object mGate = new object();
        readonly Dictionary<string, uint> mChannels = new Dictionary<string, uint>();
        readonly List<Session> mSessions = new List<Session>();
        readonly List<TcpClient> mConnections = new List<TcpClient>();
        uint mNextId = 1000;
        Thread mAcceptThread;

        /// <param name="nickNameOf">The game server's account lookup: the nickname for an access token, null for an unknown token.</param>
        public Server(int port, X509Certificate2 certificate, Func<string, string> nickNameOf)
        {
            mListener = new TcpListener(IPAddress.Loopback, port);
            mCertificate = certificate;
            mNickNameOf = nickNameOf;
        }

        public int Port
        {
            get { return ((IPEndPoint)mListener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            mListener.Start();
            mAcceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "chat accept" };
            mAcceptThread.Start();
        }

        public void Stop()
        {
            mListener.Stop();
            lock (mGate)
            {
                foreach (var tcp in mConnections)
                {
                    tcp.Close();
                }
            }
            mAcceptThread.Join();
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (mGate)
                {
                    mConnections.Add(tcp);
                }
                new Thread(() => Serve(tcp)) { IsBackground = true, Name = "chat session" }.Start();
            }
        }

        void Serve(TcpClient tcp)
        {
            Session session = null;
            try
            {
                var ssl = new SslStream(tcp.GetStream(), false);
                // The chat client offers TLS 1.0 only.
                ssl.AuthenticateAsServer(mCertificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                bool refused = false;
                byte[] payload;
                // After a refusal the connection stays open until the client closes it, so the refusal is read first.
                while ((payload = ReadFrame(ssl)) != null)
                {
                    var r = new BinaryReader(new MemoryStream(payload));
                    sbyte protocol = r.ReadSByte();
                    if (refused)
                    {
                        continue;
                    }
                    if (session == null)
                    {
                        session = protocol == Authenticate ? Join(ssl, r) : null;
                        refused = session == null;
                    }
                    else if (protocol == ToChannel)
                    {
                        r.ReadUInt16();
                        uint channelId = r.ReadUInt32();
                        sbyte content = r.ReadSByte();
                        string chat = ReadString(r);
                        if (channelId == session.ChannelId)
                        {
                            lock (mGate)
                            {
                                Broadcast(session.ChannelId, null, Frame(Relay, w => { w.Write(session.Id); w.Write(content); WriteString(w, chat); }));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The connection is gone; the session leaves below.
            }
            finally
            {
                lock (mGate)
                {
                    mConnections.Remove(tcp);
                    if (session != null && mSessions.Remove(session))
                    {
                        Broadcast(session.ChannelId, session, Frame(SessionLeaveChannel, w => { WriteString(w, session.NickName); w.Write(session.Id); w.Write(session.ChannelId); }));
                    }
                }
                tcp.Close();
            }
        }

        /// <summary>
        /// Authenticate: [uint32 version][sbyte channelType][str channelUUID][str clientAppId][str accessToken]
        /// [str osVersion][str device][str clientDate][str signature].
        /// </summary>
        Session Join(SslStream ssl, BinaryReader r)
        {
            uint version = r.ReadUInt32();
            sbyte channelType = r.ReadSByte();
            string channelUUID = ReadString(r);
            ReadString(r);
            string accessToken = ReadString(r);

            string nickName = version == ProtocolVersion ? mNickNameOf(accessToken) : null;
            if (nickName == null)
            {
                string reason = version == ProtocolVersion ? "bad access token" : "unsupported protocol version";
                Send(ssl, Frame(AuthenticateFailed, w => { w.Write((ushort)401); WriteString(w, reason); }));
                return null;
            }

            lock (mGate)
            {
                uint channelId;
                string key = channelType + "/" + channelUUID;
                if (!mChannels.TryGetValue(key, out channelId))
                {
                    channelId = mNextId++;
                    mChannels[key] = channelId;
                }
                var session = new Session { Ssl = ssl, NickName = nickName, Id = mNextId++, ChannelId = channelId };
                mSessions.Add(session);
                Send(ssl, Frame(NotifyEnvironment, w => { WriteString(w, nickName); w.Write(session.Id); w.Write(channelId); }));
                List<Session> members = mSessions.Where(s => s.ChannelId == channelId).ToList();
                Send(ssl, Frame(SessionListInChannel, w =>
                {
                    w.Write((short)members.Count);
                    foreach (var m in members)
                    {
                        WriteString(w, m.NickName);
                        w.Write(m.Id);
                    }
                }));
                Broadcast(channelId, session, Frame(SessionJoinedChannel, w => { WriteString(w, nickName); w.Write(session.Id); w.Write(channelId); }));
                return session;
            }
        }

        /// <summary>Sends to every session in the channel but <paramref name="except"/>. Callers hold mGate.</summary>
        void Broadcast(uint channelId, Session except, byte[] frame)
        {
            foreach (var s in mSessions)
            {
                if (s.ChannelId == channelId && s != except)
                {
                    Send(s.Ssl, frame);
                }
            }
        }

        static void Send(SslStream ssl, byte[] frame)
        {
            try
            {
                lock (ssl)
                {
                    ssl.Write(frame);
                    ssl.Flush();
                }
            }
            catch (Exception)
            {
                // That session's own reader sees the broken connection and ends it.
            }
        }

        static byte[] Frame(sbyte protocol, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(0);
            w.Write(protocol);
            body(w);
            w.Flush();
            byte[] frame = ms.ToArray();
            BitConverter.GetBytes(frame.Length - 4).CopyTo(frame, 0);
            return frame;
        }

        static void WriteString(BinaryWriter w, string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }

        static string ReadString(BinaryReader r)
        {
            return Encoding.UTF8.GetString(r.ReadBytes(r.ReadUInt16()));
        }

        /// <summary>One payload, or null when the client has closed the connection.</summary>
        static byte[] ReadFrame(Stream s)
        {
            byte[] header = ReadExactly(s, 4);
            if (header == null)
            {
                return null;
            }
            int length = BitConverter.ToInt32(header, 0);
            if (length <= 0 || length > MaxPayloadLength)
            {
                throw new InvalidDataException("bad payload length " + length);
            }
            return ReadExactly(s, length);
        }

        static byte[] ReadExactly(Stream s, int count)
        {
            var buffer = new byte[count];
            for (int got = 0; got < count;)
            {
                int n = s.Read(buffer, got, count - got);
                if (n <= 0)
                {
                    return null;
                }
                got += n;
            }
            return buffer;
        }
    }
}
