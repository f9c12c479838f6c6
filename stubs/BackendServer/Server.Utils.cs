// Stands in for the game server's utility calls: server time, server status and latest app version.
using LitJson;

namespace BackendServer
{
    public partial class Server
    {
        /// <summary>The "settings" section: serverStatus (0 online, 1 offline, 2 maintenance), version, versionType (1 optional, 2 forced).</summary>
        private JsonData Setting(string name, JsonData fallback)
        {
            JsonData settings = store.Section("settings");
            if (!settings.ContainsKey(name) || settings[name] == null)
            {
                settings[name] = fallback;
            }
            return settings[name];
        }

        /// <summary>Sets a value of the "settings" section (serverStatus, version, versionType).</summary>
        public void SetSetting(string name, object value)
        {
            lock (store)
            {
                store.Section("settings")[name] = new JsonData(value);
                store.Save();
            }
        }

        [Route("GET", "/data/time/v1", Auth.App)]
        private Reply ServerTime(Request r)
        {
            return Ok(Obj("utcTime", Store.Format(Clock().ToUniversalTime())));
        }

        [Route("GET", "/data/setting/project", Auth.App)]
        private Reply ServerStatus(Request r)
        {
            return Ok(Obj("serverStatus", Setting("serverStatus", 0)));
        }

        /// <summary>{os} is "a" (Android) or "i" (iOS); both share the one version setting.</summary>
        [Route("GET", "/data/setting/version/{os}", Auth.App)]
        private Reply LatestVersion(Request r)
        {
            if (r.Arg("os") != "a" && r.Arg("os") != "i")
            {
                return NotFound("os");
            }
            return Ok(Obj("version", Setting("version", "1.0.0"), "type", Setting("versionType", 1)));
        }
    }
}
