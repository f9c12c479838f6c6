// Stands in for the game server's account service: settings check, sign-up and login, tokens, logout, withdrawal, nicknames, federation.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using LitJson;

namespace BackendServer
{
    public partial class Server
    {
        /// <summary>Authorize codes handed out by a login, each good for one token exchange.</summary>
        private readonly Dictionary<string, string> authorizeCodes = new Dictionary<string, string>();

        /// <summary>The gamer inDate of the account with that custom id, or null.</summary>
        public string GamerInDate(string customId)
        {
            lock (store)
            {
                return FindAccount(a => Store.Str(a, "customId") == customId);
            }
        }

        /// <summary>Creates a custom account as a sign-up would (for a test's or a data file's setup); returns its gamer inDate.</summary>
        public string SignUp(string customId, string password)
        {
            lock (store)
            {
                if (GamerInDate(customId) != null)
                {
                    throw new InvalidOperationException("custom id taken: " + customId);
                }
                string inDate = CreateAccount("customSignUp");
                store.Section("accounts")[inDate]["customId"] = customId;
                store.Section("accounts")[inDate]["password"] = password;
                store.Save();
                return inDate;
            }
        }

        /// <summary>Opens a session for the account as a login would; returns its access token and its refresh token.</summary>
        public string NewAccessToken(string gamerInDate, out string refreshToken)
        {
            lock (store)
            {
                if (Find(store.Section("accounts"), gamerInDate) == null)
                {
                    throw new InvalidOperationException("no account " + gamerInDate);
                }
                JsonData tokens = IssueTokens(gamerInDate).Body;
                refreshToken = Store.Str(tokens, "refreshToken");
                return Store.Str(tokens, "accessToken");
            }
        }

        /// <summary>The nickname of the live session's account ("" when it has none), or null for an unknown access token.</summary>
        public string NicknameOf(string accessToken)
        {
            lock (store)
            {
                JsonData session = Find(store.Section("tokens"), accessToken);
                JsonData account = session == null ? null : Find(store.Section("accounts"), Store.Str(session, "gamer"));
                return account == null ? null : Store.Str(account, "nickname") ?? "";
            }
        }

        private string FindAccount(Func<JsonData, bool> test)
        {
            JsonData accounts = store.Section("accounts");
            foreach (string inDate in accounts.Keys)
            {
                if (test(accounts[inDate]))
                {
                    return inDate;
                }
            }
            return null;
        }

        private string FederatedAccount(string type, string token)
        {
            return FindAccount(a => a.ContainsKey("federation") && Store.Str(a["federation"], type) == token);
        }

        private string CreateAccount(string subscriptionType)
        {
            string inDate = store.NewInDate(Clock());
            store.Section("accounts")[inDate] = Obj("customId", null, "password", null, "federation", Store.Empty(),
                "nickname", null, "subscriptionType", subscriptionType);
            return inDate;
        }

        private static string NewSecret()
        {
            byte[] bytes = new byte[24];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            StringBuilder hex = new StringBuilder();
            foreach (byte b in bytes)
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }

        private JsonData AuthorizeCode(string gamerInDate)
        {
            string code = NewSecret();
            authorizeCodes[code] = gamerInDate;
            store.Save();
            return Obj("authorizeCode", code);
        }

        private Reply IssueTokens(string gamerInDate)
        {
            string access = NewSecret();
            string refresh = NewSecret();
            store.Section("tokens")[access] = Obj("gamer", gamerInDate, "refresh", refresh);
            store.Save();
            return Created(Obj("accessToken", access, "refreshToken", refresh));
        }

        [Route("GET", "/game/setting/v1", Auth.None)]
        private Reply SettingCheck(Request r)
        {
            if (r.Header("client_app_id") != clientAppId || r.Header("client_signature_key") != signatureKey)
            {
                return Error(401, "BadUnauthorizedException", "bad clientAppId or signatureKey");
            }
            return NoContent();
        }

        /// <summary>Custom sign-up (201), custom login (200) and federation login or sign-up, each answering an authorizeCode.</summary>
        [Route("POST", "/federation/authorize/v1.1", Auth.App)]
        private Reply Authorize(Request r)
        {
            string type = r.Field("type");
            string id = r.Field("customGamerId");
            string password = r.Field("customGamerPassword");
            if (type == "customSignUp")
            {
                if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(password))
                {
                    return BadParameter("customGamerId or customGamerPassword");
                }
                if (GamerInDate(id) != null)
                {
                    return Error(409, "DuplicatedParameterException", "duplicated customGamerId");
                }
                return Created(AuthorizeCode(SignUp(id, password)));
            }
            if (type == "customLogin")
            {
                string inDate = GamerInDate(id);
                if (id == null || inDate == null || Store.Str(store.Section("accounts")[inDate], "password") != password)
                {
                    return NotFound("customGamerId or customGamerPassword");
                }
                return Ok(AuthorizeCode(inDate));
            }
            if (type == "google" || type == "facebook")
            {
                string token = r.Field("access_token");
                if (string.IsNullOrEmpty(token))
                {
                    return BadParameter("access_token");
                }
                // This stub keys a federation account on the access_token string itself and never
                // asks Google or Facebook about it, so a fresh token for the same Google or
                // Facebook user finds no account and signs up a new one. The game server instead
                // checks the token with the provider and links the account to the user the
                // provider names.
                string inDate = FederatedAccount(type, token);
                if (inDate != null)
                {
                    return Ok(AuthorizeCode(inDate));
                }
                inDate = CreateAccount(type);
                store.Section("accounts")[inDate]["federation"][type] = token;
                return Created(AuthorizeCode(inDate));
            }
            return BadParameter("type");
        }

        /// <summary>Token exchange (authorization_code), refresh (refresh_token) and custom to federation (change_type).</summary>
        [Route("POST", "/federation/token/v1.5", Auth.App)]
        private Reply Token(Request r)
        {
            JsonData tokens = store.Section("tokens");
            switch (r.Field("grant_type"))
            {
                case "authorization_code":
                {
                    string code = r.Field("authorize_code") ?? "";
                    string inDate;
                    if (!authorizeCodes.TryGetValue(code, out inDate) || Find(store.Section("accounts"), inDate) == null)
                    {
                        return Error(401, "BadUnauthorizedException", "bad authorize_code");
                    }
                    authorizeCodes.Remove(code);
                    return IssueTokens(inDate);
                }
                case "refresh_token":
                {
                    string refresh = r.Field("refresh_token");
                    string old = null;
                    foreach (string access in tokens.Keys)
                    {
                        if (refresh != null && Store.Str(tokens[access], "refresh") == refresh)
                        {
                            old = access;
                        }
                    }
                    if (old == null)
                    {
                        return Error(401, "BadUnauthorizedException", "bad refresh_token");
                    }
                    string inDate = Store.Str(tokens[old], "gamer");
                    Store.Remove(tokens, old);
                    return IssueTokens(inDate);
                }
                case "change_type":
                {
                    JsonData session = Find(tokens, r.Field("access_token"));
                    JsonData account = session == null ? null : Find(store.Section("accounts"), Store.Str(session, "gamer"));
                    if (account == null)
                    {
                        return Error(401, "BadUnauthorizedException", "bad access_token");
                    }
                    string type = r.Field("type");
                    string token = r.Field("federation_access_token");
                    if (type != "google" && type != "facebook" || string.IsNullOrEmpty(token))
                    {
                        return BadParameter("type or federation_access_token");
                    }
                    if (FederatedAccount(type, token) != null)
                    {
                        return Error(409, "DuplicatedParameterException", "federation account already in use");
                    }
                    Store.Child(account, "federation")[type] = token;
                    account["customId"] = null;
                    account["password"] = null;
                    account["subscriptionType"] = type;
                    store.Save();
                    return NoContent();
                }
            }
            return BadParameter("grant_type");
        }

        [Route("DELETE", "/federation/logout/v1.1", Auth.Gamer)]
        private Reply Logout(Request r)
        {
            Store.Remove(store.Section("tokens"), r.AccessToken);
            store.Save();
            return NoContent();
        }

        /// <summary>200 when an account is linked to the federation token in the access_token header, 204 when none is.</summary>
        [Route("GET", "/federation/gamer/v1.1", Auth.App)]
        private Reply CheckUser(Request r)
        {
            string token = r.Header("access_token");
            if (string.IsNullOrEmpty(token))
            {
                return BadParameter("access_token");
            }
            return FederatedAccount(r.Header("type"), token) != null ? Ok(Store.Empty()) : NoContent();
        }

        /// <summary>Accepted only for the federation token the caller's account is linked to.</summary>
        [Route("PUT", "/federation/gamer/email/v1.4", Auth.Gamer)]
        private Reply UpdateEmail(Request r)
        {
            if (FederatedAccount(r.Field("type") ?? "", r.Field("federationAccessToken")) != r.GamerInDate)
            {
                return NotFound("federation account");
            }
            return NoContent();
        }

        /// <summary>Withdrawal: the account, its sessions and its rows go.</summary>
        [Route("PUT", "/data/gamer/v1.2", Auth.Gamer)]
        private Reply SignOut(Request r)
        {
            JsonData tokens = store.Section("tokens");
            foreach (string access in new List<string>(tokens.Keys))
            {
                if (Store.Str(tokens[access], "gamer") == r.GamerInDate)
                {
                    Store.Remove(tokens, access);
                }
            }
            JsonData tables = store.Section("tables");
            foreach (string table in tables.Keys)
            {
                JsonData rows = Store.Child(tables[table], "rows", true);
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    if (Store.Str(rows[i], "owner") == r.GamerInDate)
                    {
                        ((System.Collections.IList)rows).RemoveAt(i);
                    }
                }
            }
            Store.Remove(store.Section("accounts"), r.GamerInDate);
            store.Save();
            return NoContent();
        }

        /// <summary>{"row": {"inDate", "nickname" (null when unset), "subscriptionType"}}, plain strings.</summary>
        [Route("GET", "/data/gamer/v1.2", Auth.Gamer)]
        private Reply UserInfo(Request r)
        {
            return Ok(Obj("row", Obj("inDate", r.GamerInDate, "nickname", Store.Str(r.Gamer, "nickname"),
                "subscriptionType", Store.Str(r.Gamer, "subscriptionType"))));
        }

        /// <summary>Create or change the nickname: 409 when another account holds it (unless duplication is "true").</summary>
        [Route("POST", "/data/gamer/v1.4/nickname", Auth.Gamer)]
        private Reply Nickname(Request r)
        {
            string nickname = r.Field("nickname");
            if (string.IsNullOrEmpty(nickname) || nickname.Trim() != nickname || nickname.Length > 20)
            {
                return BadParameter("nickname");
            }
            if (r.Field("duplication") != "true")
            {
                string holder = FindAccount(a => Store.Str(a, "nickname") == nickname);
                if (holder != null && holder != r.GamerInDate)
                {
                    return Error(409, "DuplicatedParameterException", "duplicated nickname");
                }
            }
            r.Gamer["nickname"] = nickname;
            store.Save();
            return NoContent();
        }
    }
}
