/*
 * Drives Backend.Social's nickname lookup and its Guild, Friend and Post services. Player and
 * Login move the SDK's single session so each step acts as the right side of a request. Lists come
 * back with values wrapped by type (S, N, L, M) and are read with Strings or by key. Asserted list
 * orders follow the order of the calls that made their entries. Admin mail is defined on the
 * server for one test and taken away by ServiceTests.Dispose.
 */
using System.Collections.Generic;
using BackEnd;
using BackEnd.Social;
using LitJson;
using Xunit;

// Gamer inDates by nickname, guilds, friends and the mailbox through Backend.Social.
[Collection("server")]
public class SdkServicesSocialTests : ServiceTests
{
    public SdkServicesSocialTests(ServerFixture fixture) : base(fixture)
    {
    }

    [Fact]
    public void GamerInDateByNickname()
    {
        string nickname = "용사" + ServerFixture.NewId("n").Substring(0, 10);
        string id = Player(nickname);
        // Exactly one row matches, and a name with an extra "x" matches none, so the lookup is
        // exact rather than by prefix.
        JsonData rows = Json(Backend.Social.GetGamerIndateByNickname(nickname))["rows"];
        Assert.Equal(fixture.Server.GamerInDate(id), rows[0]["inDate"]["S"].ToString());
        Assert.Equal(1, rows.Count);
        Assert.Equal(0, Json(Backend.Social.GetGamerIndateByNickname(nickname + "x"))["rows"].Count);
    }

    [Fact]
    public void GuildLifeFromCreationToHandover()
    {
        Guild guild = Backend.Social.Guild;
        // The master is made last, so the guild below is created in the master's session.
        string applicant = Player(), rejected = Player(), master = Player();
        string applicantInDate = fixture.Server.GamerInDate(applicant), rejectedInDate = fixture.Server.GamerInDate(rejected);
        string name = ServerFixture.NewId("guild");
        Param intro = new Param();
        intro.Add("intro", "hello");
        string guildInDate = Json(guild.CreateGuild(name, intro))["inDate"].ToString();
        // A master creating a second guild answers 412.
        Fails("412", guild.CreateGuild(name + "2"));

        Login(applicant);
        // The applicant has no guild, so this 409 comes from the name already being used.
        Fails("409", guild.CreateGuild(name));
        Json(guild.ApplyGuild(guildInDate));
        Fails("409", guild.ApplyGuild(guildInDate));
        Login(rejected);
        Json(ServerFixture.Wait(cb => guild.ApplyGuild(guildInDate, cb)));
        // The second applicant is no member, so asking for the applicant list answers 404.
        Fails("404", guild.GetApplicants());

        Login(master);
        // Applicants are listed in the order they applied. The (1, 1) page returns the second of
        // them, so one argument skips the first row.
        Assert.Equal(new List<string> { applicantInDate, rejectedInDate }, Strings(Json(guild.GetApplicants())["rows"], "gamerInDate"));
        Assert.Equal(rejectedInDate, Strings(Json(guild.GetApplicants(1, 1))["rows"], "gamerInDate")[0]);
        Json(guild.ApproveApplicant(applicantInDate));
        Json(guild.RejectApplicant(rejectedInDate));
        Assert.Equal(0, Json(guild.GetApplicants())["rows"].Count);
        Json(guild.NominateViceMaster(applicantInDate));
        Param modify = new Param();
        modify.Add("intro", "welcome");
        Json(guild.ModifyGuild(modify));
        // The goods ledger gets 10 contributed, a use of 11 refused with 412, and 4 used, leaving
        // the 6 asserted below.
        Json(guild.ContributeGoods(goodsType.goods1, 10));
        Fails("412", guild.UseGoods(goodsType.goods1, 11));
        Json(guild.UseGoods(goodsType.goods1, 4));

        JsonData info = Json(guild.GetGuildInfo(guildInDate))["guild"];
        Assert.Equal("welcome", info["intro"]["S"].ToString());
        // The count of 2 is the master plus the approved applicant; the rejected one never joined.
        Assert.Equal("2", info["memberCount"]["N"].ToString());
        Assert.Equal(applicantInDate, info["viceMasterList"]["L"][0]["S"].ToString());
        Assert.Equal("6", info["goods"]["M"]["goods1"]["N"].ToString());
        JsonData members = Json(guild.GetGuildMemberList(guildInDate, 1))["rows"];
        Assert.Equal("master", members[0]["position"]["S"].ToString());
        // Passing the master's gamerInDate as the paging key returns the next member, the vice
        // master.
        Assert.Equal("viceMaster", Json(guild.GetGuildMemberList(guildInDate, members[0]["gamerInDate"]["S"].ToString()))["rows"][0]["position"]["S"].ToString());

        // Lists page by firstKey (blocking) or by offset (callback form), newest first.
        Login(rejected);
        // The rejected player, still in no guild, creates a newer guild. A page of one then holds
        // it, and its firstKey leads on to the older guild.
        string newer = Json(guild.CreateGuild(name + "-b"))["inDate"].ToString();
        JsonData first = Json(guild.GetGuildList(1));
        Assert.Equal(newer, first["rows"][0]["inDate"]["S"].ToString());
        Assert.Equal(guildInDate, Json(guild.GetGuildList(1, first["firstKey"].ToString()))["rows"][0]["inDate"]["S"].ToString());
        // The callback form pages by offset: skipping one row gives the older guild as well.
        Assert.Equal(guildInDate, Json(ServerFixture.Wait(cb => guild.GetGuildList(1, 1, cb)))["rows"][0]["inDate"]["S"].ToString());

        // The master hands over, is then a plain member who may expel no one, and leaves.
        Login(master);
        // A master cannot withdraw, so this answers 403. The vice-master role is released before
        // the same gamer is made master.
        Fails("403", guild.WithdrawGuild());
        Json(guild.ReleaseViceMaster(applicantInDate));
        Json(guild.NominateMaster(applicantInDate));
        // Now a plain member, the former master may not expel anyone and gets 403. After
        // withdrawing, they have no guild and get 404.
        Fails("403", guild.ExpelMember(applicantInDate));
        Json(guild.WithdrawGuild());
        Fails("404", guild.GetMyGuildInfo());
        Login(applicant);
        JsonData mine = Json(guild.GetMyGuildInfo())["guild"];
        Assert.Equal(applicantInDate, mine["masterInDate"]["S"].ToString());
        // The new master is the guild's only member.
        Assert.Equal("1", mine["memberCount"]["N"].ToString());
    }

    [Fact]
    public void FriendsRequestAcceptRejectAndBreak()
    {
        Friend friend = Backend.Social.Friend;
        // z is made last, so the first request goes from z to y.
        string x = Player(), y = Player(), z = Player();
        string xInDate = fixture.Server.GamerInDate(x), yInDate = fixture.Server.GamerInDate(y), zInDate = fixture.Server.GamerInDate(z);
        Json(friend.RequestFriend(yInDate));
        Login(x);
        Json(friend.RequestFriend(yInDate));
        // Repeating a pending request answers 409. The revoked request to z drops out of x's sent
        // list.
        Fails("409", friend.RequestFriend(yInDate));
        Json(friend.RequestFriend(zInDate));
        Json(friend.RevokeSentRequest(zInDate));
        Assert.Equal(new List<string> { yInDate }, Strings(Json(friend.GetSentRequestList())["rows"], "inDate"));

        Login(y);
        // Received requests come newest first: x asked after z did.
        Assert.Equal(new List<string> { xInDate, zInDate }, Strings(Json(friend.GetReceivedRequestList())["rows"], "inDate"));
        Json(friend.AcceptFriend(xInDate));
        Json(ServerFixture.Wait(cb => friend.RejectFriend(zInDate, cb)));
        // Accepting x and rejecting z leave no pending requests, and the friend rows carry the
        // friend's nickname.
        Assert.Equal(0, Json(friend.GetReceivedRequestList())["rows"].Count);
        JsonData friends = Json(ServerFixture.Wait(cb => friend.GetFriendList(cb)))["rows"];
        Assert.Equal(xInDate, friends[0]["inDate"]["S"].ToString());
        Assert.False(string.IsNullOrEmpty(friends[0]["nickname"]["S"].ToString()));

        Login(x);
        Assert.Equal(1, Json(friend.GetFriendList(5))["rows"].Count);
        // Breaking works once; the second attempt answers 404. The empty list on y's side shows
        // both sides lost the link.
        Json(friend.BreakFriend(yInDate));
        Fails("404", friend.BreakFriend(yInDate));
        Login(y);
        Assert.Equal(0, Json(friend.GetFriendList())["rows"].Count);
    }

    [Fact]
    public void MailboxSendsAndReceivesItems()
    {
        Post post = Backend.Social.Post;
        string admin1 = "2001-01-01T00:00:00.000Z", admin2 = "2001-01-02T00:00:00.000Z";
        Define("adminPosts", admin1, new { title = "welcome", item = new { gem = 100 } });
        Define("adminPosts", admin2, new { title = "sorry", item = new { heart = 5 } });
        // The receiver is made first, and the player after it becomes the sender whose session
        // sends the mail.
        string receiver = Player();
        string receiverInDate = fixture.Server.GamerInDate(receiver);
        Player();
        Param gems = new Param();
        gems.Add("gem", 50);
        // The sender keeps gem 50 in a row of table "item", and the post item points at that row's
        // gem column.
        string rowInDate = Backend.GameInfo.Insert("item", gems).GetInDate();
        PostItem item = new PostItem { Title = "gift", Content = "for you", TableName = "item", RowInDate = rowInDate, Column = "gem" };
        string first = Json(post.SendPost(receiverInDate, item))["inDate"].ToString();
        string second = ServerFixture.Wait(cb => post.SendPost(receiverInDate, item, cb)).GetInDate();
        // Naming a column the row does not have answers 404.
        Fails("404", post.SendPost(receiverInDate, new PostItem { Title = "x", TableName = "item", RowInDate = rowInDate, Column = "coin" }));

        Login(receiver);
        JsonData list = Json(post.GetPostList());
        // Admin posts are listed with the later key first, and user posts newest first.
        Assert.Equal(new List<string> { "sorry", "welcome" }, Strings(list["fromAdmin"], "title"));
        Assert.Equal(new List<string> { second, first }, Strings(list["fromUser"], "inDate"));
        Assert.Equal("50", list["fromUser"][0]["item"]["M"]["gem"]["N"].ToString());

        // A user post is received once; receiving it again answers 404. The second post is deleted
        // unreceived.
        Assert.Equal("50", Json(post.ReceiveUserPostItem(first))["item"]["gem"]["N"].ToString());
        Fails("404", post.ReceiveUserPostItem(first));
        Json(post.DeleteUserPostItem(second));
        Assert.Equal("100", Json(post.ReceiveAdminPostItem(admin1))["item"]["gem"]["N"].ToString());
        Fails("404", post.ReceiveAdminPostItem(admin1));
        // The first admin post was already taken, so receiving all gives only the second post's 5
        // hearts, leaving both lists empty.
        JsonData all = Json(ServerFixture.Wait(cb => post.ReceiveAdminPostAll(cb)))["items"];
        Assert.Equal("5", all[0]["heart"]["N"].ToString());
        Assert.Equal(1, all.Count);
        list = Json(post.GetPostList());
        Assert.Equal(0, list["fromAdmin"].Count + list["fromUser"].Count);
    }
}
