// Stands in for the game server's social calls: gamer inDates by nickname, friends and the mailbox.
using System.Collections.Generic;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file sections read here:
    /// <code>
    ///   "friends":    {"&lt;gamer inDate&gt;": {"friends": {"&lt;gamer&gt;": "&lt;since&gt;"}, "sent": {...}, "received": {...}}},
    ///   "posts":      {"&lt;post inDate&gt;": {"sender": "&lt;gamer&gt;", "receiver": "&lt;gamer&gt;", "title": "...", "content": "...",
    ///                  "item": {"&lt;column&gt;": value}}},                       (mail between gamers, kept by the server)
    ///   "adminPosts": {"&lt;post inDate&gt;": {"title": "...", "content": "...", "item": {"gem": 100}}},   (mail to every gamer)
    ///   "adminPostsReceived": {"&lt;gamer&gt;": {"&lt;post inDate&gt;": "&lt;inDate received&gt;"}}
    /// </code>
    /// A PostItem names a cell of the sender's own data: table, row inDate and column. Sending
    /// attaches a copy of that cell's value to the mail as its item ({column: value}); the
    /// sender's row keeps it. Receiving a mail hands its item over in the reply ({"item": typed})
    /// and takes the mail out of the list; what the item adds to the receiver's own data is the
    /// caller's to write.
    /// </summary>
    public partial class Server
    {
        [Route("GET", "/data/gamer/v1.2/nickname/{nickname}", Auth.Gamer)]
        private Reply InDatesByNickname(Request r)
        {
            JsonData accounts = store.Section("accounts");
            JsonData rows = Store.Empty(true);
            foreach (string inDate in accounts.Keys)
            {
                if (Store.Str(accounts[inDate], "nickname") == r.Arg("nickname"))
                {
                    rows.Add(Obj("inDate", S(inDate)));
                }
            }
            return Ok(Obj("rows", rows));
        }

        /// <summary>One of a gamer's friend lists: "friends", "sent" or "received" (gamer inDate to the date it began).</summary>
        private JsonData FriendList(string gamer, string list)
        {
            return Store.Child(Store.Child(store.Section("friends"), gamer), list);
        }

        /// <summary>Friends, received requests and sent requests: inDate (the gamer's), nickname, createdAt; newest first, paged by limit and offset.</summary>
        [Route("GET", "/data/social/friend/v1.2", Auth.Gamer)]
        [Route("GET", "/data/social/friend/requestFriend/v1.2", Auth.Gamer)]
        [Route("GET", "/data/social/friend/sendFriendRequest/v1.2", Auth.Gamer)]
        private Reply FriendRows(Request r)
        {
            JsonData entries = FriendList(r.GamerInDate, r.Segments[3] == "requestFriend" ? "received" : r.Segments[3] == "sendFriendRequest" ? "sent" : "friends");
            List<JsonData> rows = new List<JsonData>();
            foreach (string other in KeysByDate(entries, true))
            {
                rows.Add(Obj("inDate", S(other), "nickname", S(GamerNickname(other)), "createdAt", S(Store.Str(entries, other))));
            }
            return Page(r, rows, "inDate");
        }

        /// <summary>Moves the pair out of from's list and to's counterpart; false when from's list lacks it.</summary>
        private bool Unlink(string from, string fromList, string to, string toList)
        {
            if (Find(FriendList(from, fromList), to) == null)
            {
                return false;
            }
            Store.Remove(FriendList(from, fromList), to);
            Store.Remove(FriendList(to, toList), from);
            store.Save();
            return true;
        }

        [Route("POST", "/data/social/friend/requestFriend/v1.2", Auth.Gamer)]
        private Reply RequestFriend(Request r)
        {
            string other = r.Field("gamerInDate");
            if (other == r.GamerInDate)
            {
                return BadParameter("gamerInDate");
            }
            if (Find(store.Section("accounts"), other) == null)
            {
                return NotFound("gamer");
            }
            foreach (string list in new[] { "friends", "sent", "received" })
            {
                if (Find(FriendList(r.GamerInDate, list), other) != null)
                {
                    return Error(409, "DuplicatedParameterException", "already a friend or requested");
                }
            }
            string now = store.NewInDate(Clock());
            FriendList(r.GamerInDate, "sent")[other] = now;
            FriendList(other, "received")[r.GamerInDate] = now;
            store.Save();
            return NoContent();
        }

        /// <summary>Revokes a sent request, or rejects a received one.</summary>
        [Route("DELETE", "/data/social/friend/sendFriendRequest/v1.2/{gamer}", Auth.Gamer)]
        [Route("DELETE", "/data/social/friend/requestFriend/v1.2/{gamer}", Auth.Gamer)]
        private Reply DropRequest(Request r)
        {
            bool sent = r.Segments[3] == "sendFriendRequest";
            return Unlink(r.GamerInDate, sent ? "sent" : "received", r.Arg("gamer"), sent ? "received" : "sent") ? NoContent() : NotFound("friend request");
        }

        [Route("POST", "/data/social/friend/v1.2", Auth.Gamer)]
        private Reply AcceptFriend(Request r)
        {
            string other = r.Field("gamerInDate") ?? "";
            if (!Unlink(r.GamerInDate, "received", other, "sent"))
            {
                return NotFound("friend request");
            }
            string now = store.NewInDate(Clock());
            FriendList(r.GamerInDate, "friends")[other] = now;
            FriendList(other, "friends")[r.GamerInDate] = now;
            store.Save();
            return NoContent();
        }

        [Route("DELETE", "/data/social/friend/v1.2/{gamer}", Auth.Gamer)]
        private Reply BreakFriend(Request r)
        {
            return Unlink(r.GamerInDate, "friends", r.Arg("gamer"), "friends") ? NoContent() : NotFound("friend");
        }

        /// <summary>Sends a mail with a copy of the cell table/inDate/column of the sender's own row.</summary>
        [Route("POST", "/data/post/v1", Auth.Gamer)]
        private Reply SendPost(Request r)
        {
            string receiver = r.Field("receiverInDate");
            if (string.IsNullOrEmpty(r.Field("title")) || receiver == r.GamerInDate)
            {
                return BadParameter("title or receiverInDate");
            }
            if (Find(store.Section("accounts"), receiver) == null)
            {
                return NotFound("receiver");
            }
            JsonData row = FindRow(r.Field("table") ?? "", r.Field("inDate"));
            string column = r.Field("column") ?? "";
            if (row == null || Store.Str(row, "owner") != r.GamerInDate || !row["columns"].ContainsKey(column))
            {
                return NotFound("item row or column");
            }
            string inDate = store.NewInDate(Clock());
            store.Section("posts")[inDate] = Obj("sender", r.GamerInDate, "receiver", receiver, "title", r.Field("title"),
                "content", r.Field("content") ?? "", "item", Obj(column, Copy(row["columns"][column])));
            store.Save();
            return Ok(Obj("inDate", inDate));
        }

        private JsonData AdminPostsReceived(string gamer)
        {
            return Store.Child(store.Section("adminPostsReceived"), gamer);
        }

        /// <summary>{"fromAdmin": [...], "fromUser": [...]}: the caller's mail not yet received, newest first, typed.</summary>
        [Route("GET", "/data/post/v1", Auth.Gamer)]
        private Reply PostList(Request r)
        {
            JsonData admin = store.Section("adminPosts");
            JsonData fromAdmin = Store.Empty(true);
            foreach (string inDate in NewestKeys(admin))
            {
                if (Find(AdminPostsReceived(r.GamerInDate), inDate) == null)
                {
                    fromAdmin.Add(TypedFields(admin[inDate], "inDate", S(inDate)));
                }
            }
            JsonData posts = store.Section("posts");
            JsonData fromUser = Store.Empty(true);
            foreach (string inDate in NewestKeys(posts))
            {
                if (Store.Str(posts[inDate], "receiver") == r.GamerInDate)
                {
                    fromUser.Add(TypedFields(posts[inDate], "inDate", S(inDate), "senderNickname", S(GamerNickname(Store.Str(posts[inDate], "sender")))));
                }
            }
            return Ok(Obj("fromAdmin", fromAdmin, "fromUser", fromUser));
        }

        [Route("PUT", "/data/post/v1/user", Auth.Gamer)]
        private Reply ReceiveUserPost(Request r)
        {
            string inDate = r.Field("postInDate") ?? "";
            JsonData post = Find(store.Section("posts"), inDate);
            if (post == null || Store.Str(post, "receiver") != r.GamerInDate)
            {
                return NotFound("post");
            }
            Store.Remove(store.Section("posts"), inDate);
            store.Save();
            return Ok(Obj("item", TypedFields(post["item"])));
        }

        /// <summary>Receives one admin mail, or every one not yet received (inDate null); null when there is no such mail.</summary>
        private JsonData ReceiveAdmin(string gamer, string inDate)
        {
            JsonData admin = store.Section("adminPosts");
            JsonData items = Store.Empty(true);
            foreach (string key in NewestKeys(admin))
            {
                if ((inDate == null || key == inDate) && Find(AdminPostsReceived(gamer), key) == null)
                {
                    AdminPostsReceived(gamer)[key] = store.NewInDate(Clock());
                    items.Add(TypedFields(Store.Child(admin[key], "item")));
                }
            }
            store.Save();
            return inDate != null && items.Count == 0 ? null : items;
        }

        [Route("PUT", "/data/post/v1/admin", Auth.Gamer)]
        private Reply ReceiveAdminPost(Request r)
        {
            JsonData items = ReceiveAdmin(r.GamerInDate, r.Field("postInDate") ?? "");
            return items == null ? NotFound("post") : Ok(Obj("item", items[0]));
        }

        [Route("GET", "/data/post/v1/receiveAllPost", Auth.Gamer)]
        private Reply ReceiveAllAdminPosts(Request r)
        {
            return Ok(Obj("items", ReceiveAdmin(r.GamerInDate, null)));
        }

        [Route("DELETE", "/data/post/v1/{inDate}", Auth.Gamer)]
        private Reply DeletePost(Request r)
        {
            JsonData post = Find(store.Section("posts"), r.Arg("inDate"));
            if (post == null || Store.Str(post, "receiver") != r.GamerInDate)
            {
                return NotFound("post");
            }
            Store.Remove(store.Section("posts"), r.Arg("inDate"));
            store.Save();
            return NoContent();
        }
    }
}
