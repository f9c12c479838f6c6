using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BackEnd;
using BackEnd.Chat;
using BackEnd.Game;
using UnityEngine;
using Xunit;

// S16: GameChat joins a public channel of the chat stand-in, talks and leaves; each test uses its own accounts and channel.
[Collection("server")]
public class ChatTests : IClassFixture<ChatFixture>
{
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
        game.NewPlayer("chat");
        Assert.True(Backend.BMember.CreateNickname(p.Nick).IsSuccess());
        p.Chat = !ownChat ? Backend.Chat : (GameChat)Activator.CreateInstance(typeof(GameChat), BindingFlags.Instance | BindingFlags.NonPublic,
            null, new object[] { game.ClientAppId, SystemInfo.operatingSystem, SystemInfo.deviceModel }, null);
        p.Chat.OnJoinChannel = (info, session, channel) =>
        {
            if (info.ErrorType == ErrorInfo.LocalErrorType.AuthenticationFailed) p.Refused = info;
            else if (info.ErrorType != ErrorInfo.LocalErrorType.Success) return;
            else if (session.NickName == p.Nick) { p.Me = session; p.Channel = channel; }
            else p.Joined.Add(session.NickName);
        };
        p.Chat.OnSessionListInChannel = (list, channel) => p.Sessions.AddRange(list.Select(s => s.NickName));
        p.Chat.OnLeaveChannel = (info, session, channel) => p.Left.Add(session.NickName);
        p.Chat.OnChat = (from, message) => p.Chats.Add(from.NickName + ": " + message);
        p.Chat.OnException = e => p.Exceptions.Add(e.Message);
        return p;
    }

    /// <summary>Joins with the access token of the account that logged in last, as the SDK does.</summary>
    void Join(Player p, string channelUUID)
    {
        ErrorInfo error = null;
        Bounded(() => Assert.True(p.Chat.JoinChannel(ChannelType.Public, "127.0.0.1", (ushort)chat.Chat.Port, channelUUID, out error), error.ToString()));
    }

    /// <summary>Runs a GameChat call on a worker with a time limit, so a client that blocks fails the test instead of hanging the run.</summary>
    static void Bounded(Action call)
    {
        Task task = Task.Run(call);
        Assert.True(task.Wait(5000), "GameChat call blocked");
    }

    /// <summary>Polls (events arrive only then) until done, for up to 10 s.</summary>
    static void PollUntil(Func<bool> done, params Player[] players)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(10);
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
            Bounded(() => { p.Chat.LeaveChannel(ChannelType.Public); p.Chat.Poll(); });
        }
    }

    [Fact]
    public void TwoPlayersInOneChannelSeeEachOtherJoin()
    {
        string channel = Guid.NewGuid().ToString();
        Player a = SignUp("ann", false);
        Join(a, channel);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("ben", true);
        Join(b, channel);
        try
        {
            PollUntil(() => b.Me != null && b.Sessions.Contains(a.Nick) && a.Joined.Contains(b.Nick), a, b);
            Assert.Equal(a.Channel, b.Channel);
            Assert.True((uint)a.Channel > 101);
            Assert.NotEqual(a.Me.SessionId, b.Me.SessionId);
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
        string channel = Guid.NewGuid().ToString();
        Player a = SignUp("amy", false);
        a.Chat.SetFilterUse(false);
        Join(a, channel);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("bob", true);
        GlobalChatFilter.AddChatFilter("darn");
        b.Chat.SetFilterUse(true);
        Join(b, channel);
        try
        {
            PollUntil(() => a.Joined.Contains(b.Nick) && b.Me != null, a, b);
            Bounded(() => a.Chat.ChatToChannel(ChannelType.Public, "oh Darn it"));
            PollUntil(() => a.Chats.Count > 0 && b.Chats.Count > 0, a, b);
            Assert.Equal(new[] { a.Nick + ": oh Darn it" }, a.Chats);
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
        string channel = Guid.NewGuid().ToString();
        Player a = SignUp("ada", false);
        Join(a, channel);
        PollUntil(() => a.Me != null, a);
        Player b = SignUp("bea", true);
        Join(b, channel);
        try
        {
            PollUntil(() => a.Joined.Contains(b.Nick) && b.Me != null, a, b);
            Bounded(() => b.Chat.LeaveChannel(ChannelType.Public));
            PollUntil(() => a.Left.Contains(b.Nick) && b.Left.Contains(b.Nick), a, b);
            Assert.DoesNotContain(a.Nick, a.Left);
        }
        finally
        {
            Leave(a);
        }
    }

    [Fact]
    public void ALoggedOutTokenIsRefused()
    {
        Player p = SignUp("cid", false);
        Assert.True(Backend.BMember.Logout().IsSuccess());
        Join(p, Guid.NewGuid().ToString());
        PollUntil(() => p.Refused != null, p);
        Assert.Equal("bad access token", p.Refused.Reason);
        Assert.Null(p.Me);
        Assert.Equal(SessionId.None, p.Chat.PublicChannelLocalSessionID);
    }
}
