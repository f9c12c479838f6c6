// Stands in for the game server's guilds: create, modify, info, lists, applications, members and roles, goods.
using System.Collections.Generic;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file section (kept by the server):
    /// <code>
    ///   "guilds": {"&lt;guild inDate&gt;": {"guildName": "...", "master": "&lt;gamer&gt;", "viceMasters": {"&lt;gamer&gt;": true},
    ///              "members": {"&lt;gamer&gt;": "&lt;joined inDate&gt;"}, "applicants": {"&lt;gamer&gt;": "&lt;applied inDate&gt;"},
    ///              "goods": {"goods1": 0, "goods2": 0, "goods3": 0}, "columns": {... what create and modify sent}}}
    /// </code>
    /// A gamer is in one guild at most. The master (and a vice master) handles applicants and
    /// expels; only the master modifies the guild, names masters and vice masters. Any member
    /// donates goods; the master or a vice master uses them. A master leaves only as the last
    /// member, which ends the guild. 403 for a role the caller lacks, 404 for what is not there,
    /// 409 for a duplicate (guild name, second application), 412 for a state that forbids it.
    /// </summary>
    public partial class Server
    {
        private JsonData Guilds()
        {
            return store.Section("guilds");
        }

        /// <summary>The inDate of the guild the gamer is a member of, or null.</summary>
        private string GuildOf(string gamer)
        {
            foreach (string inDate in Guilds().Keys)
            {
                if (Find(Store.Child(Guilds()[inDate], "members"), gamer) != null)
                {
                    return inDate;
                }
            }
            return null;
        }

        private static string Position(JsonData guild, string gamer)
        {
            return Store.Str(guild, "master") == gamer ? "master" : Find(Store.Child(guild, "viceMasters"), gamer) != null ? "viceMaster" : "member";
        }

        private bool GuildNameTaken(string name, string except)
        {
            foreach (string inDate in Guilds().Keys)
            {
                if (inDate != except && Store.Str(Guilds()[inDate], "guildName") == name)
                {
                    return true;
                }
            }
            return false;
        }

        private JsonData GuildRow(string inDate)
        {
            JsonData guild = Guilds()[inDate];
            JsonData viceMasters = Store.Empty(true);
            foreach (string gamer in Store.Child(guild, "viceMasters").Keys)
            {
                viceMasters.Add(S(gamer));
            }
            return TypedFields(guild["columns"], "inDate", S(inDate), "guildName", S(Store.Str(guild, "guildName")),
                "masterInDate", S(Store.Str(guild, "master")), "masterNickname", S(GamerNickname(Store.Str(guild, "master"))),
                "viceMasterList", Obj("L", viceMasters), "memberCount", N(Store.Child(guild, "members").Count),
                "goods", Typed(Store.Child(guild, "goods")));
        }

        /// <summary>Runs act on the caller's guild when the caller holds one of the roles ("master", "viceMaster", "member").</summary>
        private Reply InMyGuild(Request r, string roles, System.Func<JsonData, Reply> act)
        {
            string inDate = GuildOf(r.GamerInDate);
            if (inDate == null)
            {
                return NotFound("guild of the gamer");
            }
            if (System.Array.IndexOf(roles.Split(' '), Position(Guilds()[inDate], r.GamerInDate)) < 0)
            {
                return Error(403, "ForbiddenException", "not allowed for this guild position");
            }
            Reply reply = act(Guilds()[inDate]);
            store.Save();
            return reply;
        }

        /// <summary>Leaves every application the gamer made.</summary>
        private void DropApplications(string gamer)
        {
            foreach (string inDate in Guilds().Keys)
            {
                if (Find(Store.Child(Guilds()[inDate], "applicants"), gamer) != null)
                {
                    Store.Remove(Guilds()[inDate]["applicants"], gamer);
                }
            }
        }

        [Route("POST", "/data/social/guild/v1.2", Auth.Gamer)]
        private Reply CreateGuild(Request r)
        {
            string name = r.Field("guildName");
            if (string.IsNullOrEmpty(name))
            {
                return BadParameter("guildName");
            }
            if (GuildOf(r.GamerInDate) != null)
            {
                return Error(412, "PreconditionFailed", "already in a guild");
            }
            if (GuildNameTaken(name, null))
            {
                return Error(409, "DuplicatedParameterException", "duplicated guildName");
            }
            JsonData columns = Store.Empty();
            foreach (KeyValuePair<string, JsonData> column in Columns(r))
            {
                if (column.Key != "guildName")
                {
                    columns[column.Key] = column.Value;
                }
            }
            string inDate = store.NewInDate(Clock());
            DropApplications(r.GamerInDate);
            Guilds()[inDate] = Obj("guildName", name, "master", r.GamerInDate, "viceMasters", Store.Empty(),
                "members", Obj(r.GamerInDate, inDate), "applicants", Store.Empty(),
                "goods", Obj("goods1", 0, "goods2", 0, "goods3", 0), "columns", columns);
            store.Save();
            return Ok(Obj("inDate", inDate));
        }

        [Route("PUT", "/data/social/guild/v1", Auth.Gamer)]
        private Reply ModifyGuild(Request r)
        {
            return InMyGuild(r, "master", guild =>
            {
                string name = r.Field("guildName");
                if (name != null && GuildNameTaken(name, GuildOf(r.GamerInDate)))
                {
                    return Error(409, "DuplicatedParameterException", "duplicated guildName");
                }
                foreach (KeyValuePair<string, JsonData> column in Columns(r))
                {
                    if (column.Key == "guildName")
                    {
                        guild["guildName"] = column.Value;
                    }
                    else
                    {
                        guild["columns"][column.Key] = column.Value;
                    }
                }
                return NoContent();
            });
        }

        /// <summary>{"guild": typed info} of a guild, or of the caller's own (myGuild).</summary>
        [Route("GET", "/data/social/guild/v1/{guild}", Auth.Gamer)]
        [Route("GET", "/data/social/guild/v1/myGuild", Auth.Gamer)]
        private Reply GuildInfo(Request r)
        {
            string inDate = r.Segments[4] == "myGuild" ? GuildOf(r.GamerInDate) : r.Arg("guild");
            return Find(Guilds(), inDate) == null ? NotFound("guild") : Ok(Obj("guild", GuildRow(inDate)));
        }

        /// <summary>Newest first, paged by firstKey (a guild inDate) or offset, and limit.</summary>
        [Route("GET", "/data/social/guild/v1", Auth.Gamer)]
        private Reply GuildList(Request r)
        {
            List<JsonData> rows = new List<JsonData>();
            foreach (string inDate in NewestKeys(Guilds()))
            {
                rows.Add(GuildRow(inDate));
            }
            return Page(r, rows, "inDate");
        }

        [Route("POST", "/data/social/guild/v1.1/{guild}", Auth.Gamer)]
        private Reply ApplyGuild(Request r)
        {
            JsonData guild = Find(Guilds(), r.Arg("guild"));
            if (guild == null)
            {
                return NotFound("guild");
            }
            if (GuildOf(r.GamerInDate) != null)
            {
                return Error(412, "PreconditionFailed", "already in a guild");
            }
            JsonData applicants = Store.Child(guild, "applicants");
            if (Find(applicants, r.GamerInDate) != null)
            {
                return Error(409, "DuplicatedParameterException", "already applied");
            }
            applicants[r.GamerInDate] = store.NewInDate(Clock());
            store.Save();
            return NoContent();
        }

        [Route("DELETE", "/data/social/guild/v1/member", Auth.Gamer)]
        private Reply WithdrawGuild(Request r)
        {
            return InMyGuild(r, "master viceMaster member", guild =>
            {
                if (Store.Str(guild, "master") == r.GamerInDate)
                {
                    if (guild["members"].Count > 1)
                    {
                        return Error(403, "ForbiddenException", "the master leaves last");
                    }
                    Store.Remove(Guilds(), GuildOf(r.GamerInDate));
                    return NoContent();
                }
                Store.Remove(guild["members"], r.GamerInDate);
                Store.Remove(Store.Child(guild, "viceMasters"), r.GamerInDate);
                return NoContent();
            });
        }

        /// <summary>Members by joining date: gamerInDate, nickname, position, inDate (joined); paged by firstKey (a gamer inDate) and limit.</summary>
        [Route("GET", "/data/social/guild/v1/{guild}/member", Auth.Gamer)]
        private Reply GuildMembers(Request r)
        {
            JsonData guild = Find(Guilds(), r.Arg("guild"));
            if (guild == null)
            {
                return NotFound("guild");
            }
            return Page(r, GamerRows(guild, "members"), "gamerInDate");
        }

        /// <summary>The gamers of a guild list oldest first: gamerInDate, nickname, position, inDate.</summary>
        private List<JsonData> GamerRows(JsonData guild, string list)
        {
            JsonData gamers = Store.Child(guild, list);
            List<JsonData> rows = new List<JsonData>();
            foreach (string gamer in KeysByDate(gamers, false))
            {
                rows.Add(Obj("gamerInDate", S(gamer), "nickname", S(GamerNickname(gamer)), "position", S(Position(guild, gamer)),
                    "inDate", S(Store.Str(gamers, gamer))));
            }
            return rows;
        }

        /// <summary>Runs act with the caller's guild when the target gamer is one of its members.</summary>
        private Reply OnMember(Request r, string roles, System.Func<JsonData, string, Reply> act)
        {
            string target = r.Arg("gamer");
            return InMyGuild(r, roles, guild => Find(guild["members"], target) == null ? NotFound("guild member") : act(guild, target));
        }

        [Route("PUT", "/data/social/guild/v1/master/{gamer}", Auth.Gamer)]
        private Reply NominateMaster(Request r)
        {
            return OnMember(r, "master", (guild, target) =>
            {
                guild["master"] = target;
                Store.Remove(Store.Child(guild, "viceMasters"), target);
                return NoContent();
            });
        }

        [Route("PUT", "/data/social/guild/v1/viceMaster/{gamer}", Auth.Gamer)]
        private Reply NominateViceMaster(Request r)
        {
            return OnMember(r, "master", (guild, target) =>
            {
                if (target == Store.Str(guild, "master"))
                {
                    return Error(412, "PreconditionFailed", "the master is no vice master");
                }
                Store.Child(guild, "viceMasters")[target] = true;
                return NoContent();
            });
        }

        [Route("DELETE", "/data/social/guild/v1/viceMaster/{gamer}", Auth.Gamer)]
        private Reply ReleaseViceMaster(Request r)
        {
            return OnMember(r, "master", (guild, target) =>
            {
                if (Find(Store.Child(guild, "viceMasters"), target) == null)
                {
                    return NotFound("vice master");
                }
                Store.Remove(guild["viceMasters"], target);
                return NoContent();
            });
        }

        [Route("DELETE", "/data/social/guild/v1/member/{gamer}", Auth.Gamer)]
        private Reply ExpelMember(Request r)
        {
            return OnMember(r, "master viceMaster", (guild, target) =>
            {
                if (Position(guild, target) != "member")
                {
                    return Error(403, "ForbiddenException", "only members are expelled");
                }
                Store.Remove(guild["members"], target);
                return NoContent();
            });
        }

        /// <summary>Applicants by date of application, paged by offset or firstKey (a gamer inDate), and limit.</summary>
        [Route("GET", "/data/social/guild/v1.2/applicant", Auth.Gamer)]
        private Reply Applicants(Request r)
        {
            List<JsonData> rows = null;
            Reply denied = InMyGuild(r, "master viceMaster", guild =>
            {
                rows = GamerRows(guild, "applicants");
                return null;
            });
            return denied ?? Page(r, rows, "gamerInDate");
        }

        /// <summary>Runs act with the caller's guild when the target gamer applied to it.</summary>
        private Reply OnApplicant(Request r, System.Func<JsonData, string, Reply> act)
        {
            string target = r.Arg("gamer");
            return InMyGuild(r, "master viceMaster", guild =>
                Find(Store.Child(guild, "applicants"), target) == null ? NotFound("applicant") : act(guild, target));
        }

        [Route("PUT", "/data/social/guild/v1.2/applicant/{gamer}", Auth.Gamer)]
        private Reply ApproveApplicant(Request r)
        {
            return OnApplicant(r, (guild, target) =>
            {
                if (GuildOf(target) != null)
                {
                    Store.Remove(guild["applicants"], target);
                    return Error(412, "PreconditionFailed", "the applicant is in a guild already");
                }
                DropApplications(target);
                guild["members"][target] = store.NewInDate(Clock());
                return NoContent();
            });
        }

        [Route("DELETE", "/data/social/guild/v1.2/applicant/{gamer}", Auth.Gamer)]
        private Reply RejectApplicant(Request r)
        {
            return OnApplicant(r, (guild, target) =>
            {
                Store.Remove(guild["applicants"], target);
                return NoContent();
            });
        }

        /// <summary>{goodsType: goods1..3, amount &gt; 0, type: donate (any member) | use (master or vice master; 412 beyond the stock)}.</summary>
        [Route("POST", "/data/social/guild/v1.1/goods", Auth.Gamer)]
        private Reply Goods(Request r)
        {
            string goods = r.Field("goodsType") ?? "";
            double amount = Number(r.Body, "amount");
            bool use = r.Field("type") == "use";
            if (goods != "goods1" && goods != "goods2" && goods != "goods3" || !(amount > 0) || !use && r.Field("type") != "donate")
            {
                return BadParameter("goodsType, amount or type");
            }
            return InMyGuild(r, use ? "master viceMaster" : "master viceMaster member", guild =>
            {
                JsonData stock = Store.Child(guild, "goods");
                double now = Number(stock, goods);
                now = double.IsNaN(now) ? 0 : now;
                if (use && amount > now)
                {
                    return Error(412, "PreconditionFailed", "not enough goods");
                }
                stock[goods] = (long)(use ? now - amount : now + amount);
                return NoContent();
            });
        }
    }
}
