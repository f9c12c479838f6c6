using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BackEnd;
using BackEnd.Chat;
using BackEnd.Game;
using LitJson;
using UnityEngine;
using Xunit;

// GameChat joins a public channel of the chat stand-in, talks and leaves; each test uses its own accounts and channel.
[Collection("server")]
public class ChatTests : IClassFixture<ChatFixture>
{
    /// <summary>
    /// Shared with the other tests of the "server" collection, so a Define made here stays on the
    /// game server for later tests unless they define the same key again.
    /// </summary>
    readonly ServerFixture game;
    readonly ChatFixture chat;

    public ChatTests(ServerFixture game, ChatFixture chat)
    {
        this.game = game;
        this.chat = chat;
    }

    /// <summary>One player: a signed-up account with a nickname, a GameChat, and what its events reported.</summary>
    class Player
    {
        public string Nick;
        public GameChat Chat;
        public SessionInfo Me;
        public SessionId Channel;
        public ErrorInfo Refused;
        public readonly List<string> Joined = new List<string>(), Sessions = new List<string>(), Left = new List<string>(),
            Chats = new List<string>(), Exceptions = new List<string>();
    }

    /// <summary>
    /// The first player uses the SDK's own Backend.Chat; a second player (another device in the game) gets a
    /// GameChat of its own through the constructor the SDK keeps internal.
    /// </summary>
    Player SignUp(string name, bool ownChat)
    {
        var p = new Player { Nick = ServerFixture.NewId(name) };
        // The nickname is created right after NewPlayer, and the join handler below tells the
        // player's own session from others' by this nickname.
        game.NewPlayer("chat");
        Assert.True(Backend.BMember.CreateNickname(p.Nick).IsSuccess());
        // With ownChat false the player gets the shared Backend.Chat; a second such player would
        // replace the first one's handlers, so each test makes at most one player that way.
        p.Chat = !ownChat ? Backend.Chat : (GameChat)Activator.CreateInstance(typeof(GameChat), BindingFlags.Instance | BindingFlags.NonPublic,
            null, new object[] { game.ClientAppId, SystemInfo.operatingSystem, SystemInfo.deviceModel }, null);
        p.Chat.OnJoinChannel = (info, session, channel) =>
        {
            // Only an AuthenticationFailed error is kept; any other failed join is dropped, so a
            // test waiting on Me then runs into PollUntil's 10 s limit and fails.
            if (info.ErrorType == ErrorInfo.LocalErrorType.AuthenticationFailed) p.Refused = info;
            else if (info.ErrorType != ErrorInfo.LocalErrorType.Success) return;
            else if (session.NickName == p.Nick) { p.Me = session; p.Channel = channel; }
            else p.Joined.Add(session.NickName);
        };
        // These lists only grow; nothing clears them, so a test checks with Contains rather than
        // exact contents where events may repeat.
        p.Chat.OnSessionListInChannel = (list, channel) => p.Sessions.AddRange(list.Select(s => s.NickName));
        p.Chat.OnLeaveChannel = (info, session, channel) => p.Left.Add(session.NickName);
        p.Chat.OnChat = (from, message) => p.Chats.Add(from.NickName + ": " + message);
        p.Chat.OnException = e => p.Exceptions.Add(e.Message);
        return p;
    }

    /// <summary>Makes the lobby's public channel list these fresh channels (the chat server opens a channel on its first join).</summary>
    string[] NewChannels(int count = 1)
    {
        // Fresh uuids keep each test's channel apart from channels that earlier tests joined on
        // the same chat server, which stays up for the whole class.
        string[] uuids = Enumerable.Range(0, count).Select(i => Guid.NewGuid().ToString()).ToArray();
        game.Server.Define("chat", "publicChannels", JsonMapper.ToJson(uuids));
        return uuids;
    }

    /// <summary>As a game would: the lobby's channel list gives the address, port and uuid to join.</summary>
    static JsonData Channel(Player p, int index = 0)
    {
        BackendReturnObject bro = p.Chat.GetChannelList();
        Assert.True(bro.IsSuccess(), bro.ToString());
        return bro.GetReturnValuetoJSON()["rows"][index];
    }

    /// <summary>Joins with the access token of the account that logged in last, as the SDK does.</summary>
    static void Join(Player p, JsonData channel)
    {
        ErrorInfo error = null;
        // The message argument is evaluated after JoinChannel has set error through out, because
        // C# evaluates arguments left to right; the port goes through int before its narrowing to
        // ushort.
        Bounded(() => Assert.True(p.Chat.JoinChannel(ChannelType.Public, channel["serverAddress"].ToString(), (ushort)(int)channel["serverPort"],
            channel["uuid"].ToString(), out error), error.ToString()));
    }

    static void Join(Player p, int index = 0)
    {
        Join(p, Channel(p, index));
    }

    /// <summary>The server's word filter becomes these words under a new version.</summary>
    void NewFilter(params string[] words)
    {
        game.Server.Define("chat", "filterWords", JsonMapper.ToJson(words));
        game.Server.Define("chat", "filterVersion", new JsonData(Guid.NewGuid().ToString()));
    }

    /// <summary>Runs a GameChat call on a worker with a time limit, so a client that blocks fails the test instead of hanging the run.</summary>
    static void Bounded(Action call)
    {
        Task task = Task.Run(call);
        // Wait returns false after 5 s while the task keeps running on the pool; an exception or
        // failed Assert inside call makes Wait throw, which also fails the test.
        Assert.True(task.Wait(5000), "GameChat call blocked");
    }

    /// <summary>Polls (events arrive only then) until done, for up to 10 s.</summary>
    static void PollUntil(Func<bool> done, params Player[] players)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(10);
        // The condition is checked before each round, so nothing is polled once it already holds;
        // since each Poll may take up to 5 s, the whole wait can run past 10 s.
        while (!done() && DateTime.UtcNow < end)
        {
            foreach (var p in players)
            {
                Bounded(() => p.Chat.Poll());
            }
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    static void Leave(params Player[] players)
    {
        foreach (var p in players)
        {
            // Leave and the Poll after it run in one bounded call, so a block in either one fails
            // the test.
            Bounded(() => { p.Chat.LeaveChannel(ChannelType.Public); p.Chat.Poll(); });
        }
    }

    [Fact]
    public void TwoPlayersInOneChannelSeeEachOtherJoin()
    {
        string[] channels = NewChannels(2);
        Player a = SignUp("ann", false);
        JsonData rows = a.Chat.GetChannelList().GetReturnValuetoJSON()["rows"];
        // Assert.Equal compares the sequences in order, so the lobby must list the channels in the
        // order NewChannels defined them.
        Assert.Equal(channels, rows.Cast<JsonData>().Select(row => row["uuid"].ToString()));
        Assert.All(rows.Cast<JsonData>(), row => Assert.Equal("127.0.0.1:" + chat.Chat.Port, row["serverAddress"] + ":" + row["serverPort"]));
        // Index 1 checks that the second row, not just the first, leads to a working channel.
        Join(a, 1);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("ben", true);
        Join(b, 1);
        try
        {
            PollUntil(() => b.Me != null && b.Sessions.Contains(a.Nick) && a.Joined.Contains(b.Nick), a, b);
            Assert.Equal(a.Channel, b.Channel);
            Assert.True((uint)a.Channel > 101);
            Assert.NotEqual(a.Me.SessionId, b.Me.SessionId);
            // Each client's local session id must match the session its own join event reported.
            Assert.Equal(a.Me.SessionId, a.Chat.PublicChannelLocalSessionID);
            Assert.Equal(b.Me.SessionId, b.Chat.PublicChannelLocalSessionID);
            Assert.Empty(a.Exceptions.Concat(b.Exceptions));
        }
        finally
        {
            Leave(a, b);
        }
    }

    [Fact]
    public void AChatReachesBothAndTheFilterReplacesAWordForThePlayerWhoTurnedItOn()
    {
        NewChannels();
        NewFilter("darn", "heck");
        Player a = SignUp("amy", false);
        // Amy reads unfiltered text while Bob filters, so one message checks both paths.
        a.Chat.SetFilterUse(false);
        Join(a);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("bob", true);
        Assert.True(b.Chat.SetFilterUse(true));
        Join(b);
        try
        {
            PollUntil(() => a.Joined.Contains(b.Nick) && b.Me != null, a, b);
            Bounded(() => a.Chat.ChatToChannel(ChannelType.Public, "oh Darn it"));
            PollUntil(() => a.Chats.Count > 0 && b.Chats.Count > 0, a, b);
            Assert.Equal(new[] { a.Nick + ": oh Darn it" }, a.Chats);
            // "darn" matches "Darn" regardless of case, and the four letters become four
            // asterisks, giving "oh **** it".
            Assert.Equal(new[] { a.Nick + ": oh **** it" }, b.Chats);
        }
        finally
        {
            Leave(a, b);
        }
    }

    [Fact]
    public void ALeaveIsSeenByTheOther()
    {
        NewChannels();
        Player a = SignUp("ada", false);
        Join(a);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("bea", true);
        Join(b);
        try
        {
            PollUntil(() => a.Joined.Contains(b.Nick) && b.Me != null, a, b);
            Bounded(() => b.Chat.LeaveChannel(ChannelType.Public));
            // The leaver also gets a leave event for itself, so b.Left holds b's own nickname.
            PollUntil(() => a.Left.Contains(b.Nick) && b.Left.Contains(b.Nick), a, b);
            Assert.DoesNotContain(a.Nick, a.Left);
        }
        finally
        {
            // Only a is left here, since b has already left the channel in the test.
            Leave(a);
        }
    }

    [Fact]
    public void AServerThatDropsTheHandshakeEndsTheJoinWithAnError()
    {
        var p = SignUp("drop", true);
        ErrorInfo ended = null;
        // This replaces the join handler that SignUp set, so any join outcome, success or failure,
        // ends the wait.
        p.Chat.OnJoinChannel = (info, session, channel) => ended = info;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The listener accepts one connection and closes it at once, so the TCP connect succeeds
        // but the handshake is cut off.
        listener.BeginAcceptTcpClient(ar => listener.EndAcceptTcpClient(ar).Close(), null);
        ErrorInfo error = null;
        Bounded(() => Assert.True(p.Chat.JoinChannel(ChannelType.Public, "127.0.0.1", (ushort)((IPEndPoint)listener.LocalEndpoint).Port,
            Guid.NewGuid().ToString(), out error)));
        PollUntil(() => ended != null, p);
        listener.Stop();
        Assert.Equal(ErrorInfo.LocalErrorType.ConnectFailed, ended.ErrorType);
    }

    [Fact]
    public void ALoggedOutTokenIsRefused()
    {
        Player p = SignUp("cid", false);
        NewChannels();
        // The channel row is fetched while still logged in, so after Logout only the join itself
        // runs with the dropped token.
        JsonData channel = Channel(p);
        Assert.True(Backend.BMember.Logout().IsSuccess());
        Join(p, channel);
        PollUntil(() => p.Refused != null, p);
        Assert.Equal("bad access token", p.Refused.Reason);
        Assert.Null(p.Me);
        // A refused join leaves the local session id at SessionId.None.
        Assert.Equal(SessionId.None, p.Chat.PublicChannelLocalSessionID);
    }

    [Fact]
    public void AGuildMemberGetsItsGuildsChannelAndJoinsIt()
    {
        Player p = SignUp("gus", false);
        // Before the account has a guild, GetGuildChannel answers with status 404.
        Assert.Equal("404", p.Chat.GetGuildChannel().GetStatusCode());
        string guild = Backend.Social.Guild.CreateGuild(ServerFixture.NewId("guild")).GetReturnValuetoJSON()["inDate"].ToString();
        BackendReturnObject bro = p.Chat.GetGuildChannel();
        Assert.True(bro.IsSuccess(), bro.ToString());
        JsonData channel = bro.GetReturnValuetoJSON()["rows"][0];
        // The guild channel's uuid is the new guild's inDate.
        Assert.Equal(guild, channel["uuid"].ToString());
        SessionInfo me = null;
        // A failed guild join keeps me as it was, so only a successful join ends the wait below.
        p.Chat.OnJoinGuildChannel = (info, session, id) => me = info.ErrorType == ErrorInfo.LocalErrorType.Success ? session : me;
        ErrorInfo error = null;
        Bounded(() => Assert.True(p.Chat.JoinChannel(ChannelType.Guild, channel["serverAddress"].ToString(), (ushort)(int)channel["serverPort"],
            channel["uuid"].ToString(), out error), error.ToString()));
        try
        {
            PollUntil(() => me != null, p);
            Assert.Equal(p.Nick, me.NickName);
            Assert.Equal(me.SessionId, p.Chat.GuildChannelLocalSessionID);
        }
        finally
        {
            Bounded(() => { p.Chat.LeaveChannel(ChannelType.Guild); p.Chat.Poll(); });
        }
    }

    [Fact]
    public void TheChatStatusSaysWhetherTheChatServerAnswers()
    {
        SignUp("dan", false);
        Assert.Equal("online", Backend.Chat.GetChatStatus().GetReturnValuetoJSON()["status"].ToString());
        var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        // Starting and stopping a listener on port 0 picks a free port that nothing listens on
        // afterwards, so the status check finds the chat server unreachable.
        closed.Start();
        closed.Stop();
        game.Server.Define("chat", "port", new JsonData(((System.Net.IPEndPoint)closed.LocalEndpoint).Port));
        try
        {
            Assert.Equal("offline", Backend.Chat.GetChatStatus().GetReturnValuetoJSON()["status"].ToString());
        }
        finally
        {
            // Restored in a finally block, since every later chat test on the shared game server
            // reads this port.
            game.Server.Define("chat", "port", new JsonData(chat.Chat.Port));
        }
    }

    /// <summary>GameChat.cs:298 cleared the cached version before comparing it, so every SetFilterUse(true) downloaded the list again.</summary>
    [Fact]
    public void TheFilterListIsDownloadedOncePerVersion()
    {
        SignUp("eve", false);
        var log = new System.IO.StringWriter();
        // TextWriter.Synchronized locks the StringWriter on each write, so request lines written
        // from any thread do not interleave.
        game.Server.Log = System.IO.TextWriter.Synchronized(log);
        try
        {
            NewFilter("drat");
            Assert.True(Backend.Chat.SetFilterUse(true));
            Assert.True(Backend.Chat.SetFilterUse(true));
            NewFilter("drat", "blast", "bla");
            Assert.True(Backend.Chat.SetFilterUse(true));
        }
        finally
        {
            // Cleared before the asserts so that later tests do not write into this log.
            game.Server.Log = null;
        }
        // Three SetFilterUse calls over two filter versions give two downloads: the repeated call
        // on the first version must reuse the cached list.
        Assert.Equal(2, log.ToString().Split('\n').Count(line => line.StartsWith("GET /data/chat/v1/filterList ")));
        // Both "bla" and "blast" match at the start of "blast", and all five letters are masked.
        Assert.Equal("*****", GlobalChatFilter.Filtering("blast"));
        // A word that leaves the longer banned word partway still has the shorter one masked.
        Assert.Equal("***se", GlobalChatFilter.Filtering("blase"));
    }
}
