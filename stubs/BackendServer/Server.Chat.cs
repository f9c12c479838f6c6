// Stands in for the game server's chat calls: the lobby's channel lists, the chat server's status and the chat word filter.
using System;
using System.Net.Sockets;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file section read here (set by an operator, e.g. with Define("chat", ...)):
    /// <code>
    ///   "chat": {"address": "127.0.0.1", "port": 7071,             (the chat server every channel is on)
    ///            "publicChannels": ["&lt;channel uuid&gt;", ...],
    ///            "filterVersion": "2024-01-01T00:00:00.000Z",     (change it whenever filterWords change)
    ///            "filterWords": ["word", ...]}
    /// </code>
    /// A channel list is {"rows": [{"uuid", "serverAddress", "serverPort"}]}, what GameChat.JoinChannel
    /// takes. A guild has one channel, its uuid the guild's inDate; a caller in no guild gets 404. The
    /// status is "online" while the chat server accepts a connection.
    /// </summary>
    public partial class Server
    {
        private JsonData ChatChannel(string uuid)
        {
            JsonData chat = store.Section("chat");
            return Obj("uuid", uuid, "serverAddress", Store.Str(chat, "address"), "serverPort", chat.ContainsKey("port") ? chat["port"] : null);
        }

        [Route("GET", "/chatChannel/public/v1", Auth.Gamer)]
        private Reply PublicChannels(Request r)
        {
            JsonData rows = Store.Empty(true);
            foreach (JsonData uuid in Store.Child(store.Section("chat"), "publicChannels", true))
            {
                rows.Add(ChatChannel(uuid.ToString()));
            }
            return Ok(Obj("rows", rows));
        }

        [Route("GET", "/chatChannel/guild/v1", Auth.Gamer)]
        private Reply GuildChannel(Request r)
        {
            string guild = GuildOf(r.GamerInDate);
            if (guild == null)
            {
                return NotFound("guild");
            }
            JsonData rows = Store.Empty(true);
            rows.Add(ChatChannel(guild));
            return Ok(Obj("rows", rows));
        }

        [Route("GET", "/data/chat/v1", Auth.Gamer)]
        private Reply ChatStatus(Request r)
        {
            JsonData chat = store.Section("chat");
            bool online = false;
            if (Store.Str(chat, "address") != null && chat.ContainsKey("port"))
            {
                try
                {
                    using (TcpClient tcp = new TcpClient())
                    {
                        online = tcp.ConnectAsync(Store.Str(chat, "address"), (int)chat["port"]).Wait(2000) && tcp.Connected;
                    }
                }
                catch (Exception)
                {
                }
            }
            return Ok(Obj("status", online ? "online" : "offline"));
        }

        [Route("GET", "/data/chat/v1/filterVersion", Auth.Gamer)]
        private Reply FilterVersion(Request r)
        {
            string version = Store.Str(store.Section("chat"), "filterVersion");
            return version == null ? NotFound("filter") : Ok(Obj("LastModified", version));
        }

        [Route("GET", "/data/chat/v1/filterList", Auth.Gamer)]
        private Reply FilterList(Request r)
        {
            return Ok(Obj("invalidString", Store.Child(store.Section("chat"), "filterWords", true)));
        }
    }
}
