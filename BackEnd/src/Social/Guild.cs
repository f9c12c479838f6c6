/*
 * Wraps the guild endpoints of the backend in two parallel sets of methods: the first set blocks
 * and returns the BackendReturnObject from ServerNetWork, and the second set (from the CreateGuild
 * overload taking a callback onward) builds the same kind of request and runs it through a
 * delegate's BeginInvoke, handing completion to FinishChecker. Each request follows one path: take
 * a URLS constant, append an id or a query string or put fields into a Param, wrap that in a
 * RequestArgument, and send it with the verb the action maps to. Reads use GET; create, apply and
 * goods use POST; nominations, edits and approval use PUT; leaving, release, rejection and
 * expulsion use DELETE. The only shared state is the static Instance behind InitInstance; no
 * method keeps anything between calls.
 */
using System;
using LitJson;
using UnityEngine;
using BackEnd.Util;
using BackEnd.Value;
using BackEnd.UrlManager;
using BackEnd.Enums;

namespace BackEnd.Social
{
    /// <summary>
    /// Has no instance fields, so one object can serve any number of calls, including overlapping
    /// async ones.
    /// </summary>
    public class Guild
    {      
        /// <summary>
        /// The object handed out by InitInstance; it stays null until the first call and is only
        /// assigned while syncRoot is held.
        /// </summary>
        private static Guild Instance = null;
        /// <summary>
        /// Lock object used only by InitInstance, so two threads racing on the first call cannot
        /// both create a Guild.
        /// </summary>
        private static readonly object syncRoot = new System.Object();

        /// <summary>
        /// Lazily creates the shared Guild with double-checked locking: the outer null test skips
        /// the lock once Instance is set, and the inner test repeats the check inside the lock
        /// because another thread may have created the object while this one waited.
        /// </summary>
        internal static Guild InitInstance()
        {
            if (Guild.Instance == null)
            {
                lock (syncRoot)
                {
                    if (Guild.Instance == null)
                    {
                        Guild.Instance = new Guild();
                    }
                }
            }
            return Guild.Instance;
        }

        /// <summary>
        /// Creates a guild with no extra fields; a fresh empty Param is made so the name is the
        /// only body entry.
        /// </summary>
        public BackendReturnObject CreateGuild(string guildName)
        {
            return CreateGuild(guildName, new Param());
        }
        /// <summary>
        /// Adds guildName to the Param the caller passed, so that object gains the entry and still
        /// holds it after the call; any fields the caller already set go out in the same POST body.
        /// </summary>
        public BackendReturnObject CreateGuild(string guildName, Param param)
        {
            string url = URLS.CREATE_GUILD;
            param.Add("guildName", guildName);
         
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };
            // Blocks until ServerNetWork answers; its BackendReturnObject is passed back
            // unchanged.
            return ServerNetWork.GetInstance().POST(argument);
        }

        /// <summary>
        /// Reads one guild by appending its inDate directly to GET_GUILD_INFO, with no separator
        /// added here, so the constant must already end where the id begins.
        /// </summary>
        public BackendReturnObject GetGuildInfo(string guildIndate)
        {
            string url = URLS.GET_GUILD_INFO + guildIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// Takes no id: a bare GET to GET_MY_GUILD_INFO with neither query nor body.
        /// </summary>
        public BackendReturnObject GetMyGuildInfo()
        {
            string url = URLS.GET_MY_GUILD_INFO;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// The three shorter overloads pass 0 for limit and "" for firstKey, which the full
        /// overload treats as absent.
        /// </summary>
        public BackendReturnObject GetGuildList()
        {
            return GetGuildList(0, "");
        }
        public BackendReturnObject GetGuildList(string firstKey)
        {
            return GetGuildList(0, firstKey);
        }
        public BackendReturnObject GetGuildList(int limit)
        {
            return GetGuildList(limit, "");
        }
        /// <summary>
        /// Builds an optional query string: firstKey comes first when non-empty, limit is added
        /// only when positive, and the first parameter gets "?" while the second gets "&amp;".
        /// Traces: (0, "") sends the bare URL; (20, "") gives "?limit=20"; (20, "k") gives
        /// "?firstKey=k&amp;limit=20"; (-5, "k") gives "?firstKey=k" because a non-positive limit
        /// is dropped.
        /// </summary>
        public BackendReturnObject GetGuildList(int limit, string firstKey)
        {
            string url = URLS.GET_GUILD_LIST;

            // firstKey must not be null: its Length is read directly, and null would throw
            // NullReferenceException before any request is made.
            if(firstKey.Length > 0)
            {
                url += "?firstKey=" + firstKey;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if (limit > 0)
            {
                // Reached only with an empty firstKey, so limit must open the query itself with
                // "?".
                url += "?limit=" + limit;
            }

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// Applies to the guild whose inDate is appended to APPLY_GUILD; a POST with no body.
        /// </summary>
        public BackendReturnObject ApplyGuild(string guildIndate)
        {
            string url = URLS.APPLY_GUILD + guildIndate;
           
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().POST(argument);
        }

        /// <summary>
        /// Sends a DELETE to WITHDRAW_GUILD with no id and no body.
        /// </summary>
        public BackendReturnObject WithdrawGuild()
        {
            string url = URLS.WITHDRAW_GUILD;
           
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().DELETE(argument);
        }

        /// <summary>
        /// Shorter overloads default limit to 0 and firstKey to "", both treated as absent.
        /// </summary>
        public BackendReturnObject GetGuildMemberList(string guildIndate)
        {
            return GetGuildMemberList(guildIndate, 0, "");
        }

        public BackendReturnObject GetGuildMemberList(string guildIndate, string firstKey)
        {
            return GetGuildMemberList(guildIndate, 0, firstKey);
        }

        public BackendReturnObject GetGuildMemberList(string guildIndate, int limit)
        {
            return GetGuildMemberList(guildIndate, limit, "");
        }

        /// <summary>
        /// Same query rules as GetGuildList, but the path is GET_GUILD_MEMER_LIST, then the guild's
        /// inDate, then the fixed "/member" suffix, and the query follows the suffix: id "g1" with
        /// limit 5 gives "...g1/member?limit=5".
        /// </summary>
        public BackendReturnObject GetGuildMemberList(string guildIndate, int limit, string firstKey)
        {
            string url = URLS.GET_GUILD_MEMER_LIST + guildIndate + "/member";

            // As in GetGuildList, a null firstKey throws here instead of being treated as empty.
            if (firstKey.Length > 0)
            {
                url += "?firstKey=" + firstKey;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if(limit > 0)
            {
                url += "?limit=" + limit;
            }            

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// Targets the gamer whose inDate ends the URL; a PUT with no body.
        /// </summary>
        public BackendReturnObject NominateMaster(string gamerIndate)
        {
            string url = URLS.NOMINATE_MASTER + gamerIndate;
            
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().PUT(argument);
        }

        /// <summary>
        /// Same shape as NominateMaster on its own path; ReleaseViceMaster below targets a gamer
        /// the same way but with DELETE.
        /// </summary>
        public BackendReturnObject NominateViceMaster(string gamerIndate)
        {
            string url = URLS.NOMINATE_VICE_MASTER + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().PUT(argument);
        }

        public BackendReturnObject ReleaseViceMaster(string gamerIndate)
        {
            string url = URLS.RELEASE_VICE_MASTER + gamerIndate;
            
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().DELETE(argument);
        }

        /// <summary>
        /// The body holds exactly the fields the caller put in param; nothing is added or checked
        /// here and no guild id is sent.
        /// </summary>
        public BackendReturnObject ModifyGuild(Param param)
        {
            string url = URLS.MODIFIY_GUILD;
           
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };
            return ServerNetWork.GetInstance().PUT(argument);
        }

        /// <summary>
        /// Defaults: a limit of 0 and an offset of 0 both mean the parameter is left out.
        /// </summary>
        public BackendReturnObject GetApplicants()
        {
            return GetApplicants(0, 0);
        }

        public BackendReturnObject GetApplicants(int limit)
        {
            return GetApplicants(limit, 0);
        }

        /// <summary>
        /// Pages by a numeric offset, unlike the list methods above that take a firstKey; offset
        /// leads the query when positive. Traces: (10, 0) gives "?limit=10"; (10, 30) gives
        /// "?offset=30&amp;limit=10"; (0, 30) gives "?offset=30"; zero or negative values are
        /// omitted.
        /// </summary>
        public BackendReturnObject GetApplicants(int limit, int offset)
        {
            string url = URLS.GET_APPLICANT;

            if (offset > 0)
            {
                url += "?offset=" + offset;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if (limit > 0)
            {
                url += "?limit=" + limit;
            }

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().GET(argument);
        }

        /// <summary>
        /// Targets the applicant by inDate with PUT; RejectApplicant uses DELETE on a different
        /// path with the same URL shape.
        /// </summary>
        public BackendReturnObject ApproveApplicant(string gamerIndate)
        {
            string url = URLS.APPROVE_APPLICANT + gamerIndate;
           
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().PUT(argument);
        }

        public BackendReturnObject RejectApplicant(string gamerIndate)
        {
            string url = URLS.REJECT_APPLICANT + gamerIndate;
            
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().DELETE(argument);
        }

        /// <summary>
        /// Targets a member by inDate with DELETE and no body.
        /// </summary>
        public BackendReturnObject ExpelMember(string gamerIndate)
        {
            string url = URLS.EXPEL_MEMBER + gamerIndate;
            
            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };
            return ServerNetWork.GetInstance().DELETE(argument);
        }

        /// <summary>
        /// Posts to USE_GOODS with type "donate"; UseGoods posts to the same URL, and the two
        /// bodies differ only in that field. goodsType is sent as the enum member's name in lower
        /// case, and amount as given, with no check here on zero or negative values.
        /// </summary>
        public BackendReturnObject ContributeGoods(goodsType type, int amount)
        {
            string url = URLS.USE_GOODS;

            Param param = new Param();
            param.Add("goodsType", type.ToString().ToLower());
            param.Add("amount", amount);
            param.Add("type", "donate");

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };
            return ServerNetWork.GetInstance().POST(argument);
        }

        /// <summary>
        /// Identical to ContributeGoods except that type is "use".
        /// </summary>
        public BackendReturnObject UseGoods(goodsType type, int amount)
        {
            string url = URLS.USE_GOODS;

            Param param = new Param();
            param.Add("goodsType", type.ToString().ToLower());
            param.Add("amount", amount);
            param.Add("type", "use");

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };
            return ServerNetWork.GetInstance().POST(argument);
        }

        /// <summary>
        /// Callback form of CreateGuild; like the blocking overload it starts from an empty Param.
        /// </summary>
        public void CreateGuild(string guildName, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            CreateGuild(guildName, new Param(), isfinish);
        }

        /// <summary>
        /// Callback overloads return without waiting: the BackendReturnObject is not returned, and
        /// completion is reported only through FinishChecker.resultCheck2 with isfinish.
        /// </summary>
        public void CreateGuild(string guildName, Param param, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.CREATE_GUILD;
            // The caller's Param is changed here on the calling thread, so the body is fixed
            // before BeginInvoke starts the request.
            param.Add("guildName", guildName);

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            // Wraps ServerNetWork's blocking POST in an OFO2 delegate so that BeginInvoke can run
            // it on a thread-pool thread instead of the caller's.
            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().POST);
            // Runs once the POST finishes, on the thread that ran it, passing the IAsyncResult
            // together with isfinish to resultCheck2.
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            // The state object is null because the callback already captures isfinish through the
            // closure; an exception thrown during the POST is not seen by this method's caller.
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Same URL as the blocking GetGuildInfo, with GET bound into the delegate.
        /// </summary>
        public void GetGuildInfo(string guildIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_GUILD_INFO + guildIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Bare GET to GET_MY_GUILD_INFO, run through the same delegate pattern.
        /// </summary>
        public void GetMyGuildInfo(BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_MY_GUILD_INFO;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Shorter overloads pass 0 for limit and offset, both treated as absent.
        /// </summary>
        public void GetGuildList(BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetGuildList(0, 0, isfinish);
        }

        public void GetGuildList(int limit, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetGuildList(limit, 0, isfinish);
        }

        /// <summary>
        /// Unlike the blocking GetGuildList, which pages by firstKey, this form pages by numeric
        /// offset with the rules of GetApplicants(int, int): (10, 0) gives "?limit=10" and (10, 40)
        /// gives "?offset=40&amp;limit=10".
        /// </summary>
        public void GetGuildList(int limit, int offset, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_GUILD_LIST;

            if (offset > 0)
            {
                url += "?offset=" + offset;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if (limit > 0)
            {
                url += "?limit=" + limit;
            }

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            // Same delegate pattern as CreateGuild, with GET bound in place of POST.
            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// POST with the guild's inDate in the URL and no body, as in the blocking form.
        /// </summary>
        public void ApplyGuild(string guildIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.APPLY_GUILD + guildIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().POST);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// DELETE with no id and no body, run on a pool thread.
        /// </summary>
        public void WithdrawGuild(BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.WITHDRAW_GUILD;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().DELETE);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Shorter overloads default limit to 0 and firstKey to "".
        /// </summary>
        public void GetGuildMemberList(string guildIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetGuildMemberList(guildIndate, 0, "", isfinish);
        }

        public void GetGuildMemberList(string guildIndate, string firstKey, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetGuildMemberList(guildIndate, 0, firstKey, isfinish);
        }

        public void GetGuildMemberList(string guildIndate, int limit, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetGuildMemberList(guildIndate, limit, "", isfinish);
        }

        /// <summary>
        /// Builds the "/member" path and query exactly as the blocking overload does; firstKey must
        /// be non-null here too.
        /// </summary>
        public void GetGuildMemberList(string guildIndate, int limit, string firstKey, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_GUILD_MEMER_LIST + guildIndate + "/member";

            if (firstKey.Length > 0)
            {
                url += "?firstKey=" + firstKey;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if (limit > 0)
            {
                url += "?limit=" + limit;
            }

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// PUT with the gamer's inDate in the URL, as in the blocking form.
        /// </summary>
        public void NominateMaster(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.NOMINATE_MASTER + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// PUT on NOMINATE_VICE_MASTER with the gamer's inDate appended.
        /// </summary>
        public void NominateViceMaster(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.NOMINATE_VICE_MASTER + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// DELETE on RELEASE_VICE_MASTER with the gamer's inDate appended.
        /// </summary>
        public void ReleaseViceMaster(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.RELEASE_VICE_MASTER + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().DELETE);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// The caller's param becomes the PUT body unchanged.
        /// </summary>
        public void ModifyGuild(Param param, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.MODIFIY_GUILD;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Shorter overloads default limit to 0 and firstKey to "".
        /// </summary>
        public void GetApplicants(BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetApplicants(0, "", isfinish);
        }

        public void GetApplicants(string firstKey, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetApplicants(0, firstKey, isfinish);
        }

        public void GetApplicants(int limit, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            GetApplicants(limit, "", isfinish);
        }

        /// <summary>
        /// Pages by firstKey, whereas the blocking GetApplicants pages by offset, so the two forms
        /// take different cursors. Traces: (10, "") gives "?limit=10"; (10, "k") gives
        /// "?firstKey=k&amp;limit=10".
        /// </summary>
        public void GetApplicants(int limit, string firstKey, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.GET_APPLICANT;

            if (firstKey.Length > 0)
            {
                url += "?firstKey=" + firstKey;

                if (limit > 0)
                    url += "&limit=" + limit;
            }
            else if (limit > 0)
            {
                url += "?limit=" + limit;
            }

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().GET);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// PUT with the applicant's inDate in the URL.
        /// </summary>
        public void ApproveApplicant(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.APPROVE_APPLICANT + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().PUT);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// DELETE with the applicant's inDate in the URL.
        /// </summary>
        public void RejectApplicant(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.REJECT_APPLICANT + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().DELETE);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// DELETE with the member's inDate in the URL.
        /// </summary>
        public void ExpelMember(string gamerIndate, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.EXPEL_MEMBER + gamerIndate;

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().DELETE);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Builds the same donate body as the blocking ContributeGoods before handing the POST to
        /// BeginInvoke.
        /// </summary>
        public void ContributeGoods(goodsType type, int amount, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.USE_GOODS;

            Param param = new Param();
            param.Add("goodsType", type.ToString().ToLower());
            param.Add("amount", amount);			
            param.Add("type", "donate");

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().POST);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

        /// <summary>
        /// Same body as the async ContributeGoods except that type is "use".
        /// </summary>
        public void UseGoods(goodsType type, int amount, BackEnd.Util.FinishChecker.isCompleted isfinish)
        {
            string url = URLS.USE_GOODS;

            Param param = new Param();
            param.Add("goodsType", type.ToString().ToLower());
            param.Add("amount", amount);
            param.Add("type", "use");

            BackEnd.Util.RequestArgument argument = new BackEnd.Util.RequestArgument
            {
                RequestUrl = url,
                parameterList = param.GetValue()
            };

            FinishChecker.OFO2 del = new FinishChecker.OFO2(ServerNetWork.GetInstance().POST);
            AsyncCallback callback = delegate (IAsyncResult ar)
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            };
            del.BeginInvoke(argument, callback, null);
        }

    }

}
