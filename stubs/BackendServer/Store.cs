// Stands in for the game server's database: one JSON document in memory, saved to the data file after each change.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// The data file is one JSON object. Every section is optional and is created when first used:
    /// <code>
    /// {
    ///   "settings": {"serverStatus": 0, "version": "1.0.0", "versionType": 1},
    ///   "accounts": {"&lt;gamer inDate&gt;": {"customId": "id" | null, "password": "pw" | null,
    ///                "federation": {"google": "&lt;federation token&gt;"}, "nickname": "name" | null,
    ///                "subscriptionType": "customSignUp" | "google" | "facebook"}},
    ///   "tokens":   {"&lt;access token&gt;": {"gamer": "&lt;gamer inDate&gt;", "refresh": "&lt;refresh token&gt;"}},
    ///   "tables":   {"&lt;table&gt;": {"public": false, "rows": [{"inDate": "...", "owner": "&lt;gamer inDate&gt;",
    ///                "columns": {"gem": 300, "item": {"Shield": 1}, "list": [1, 2]}}]}},
    ///   "logs":     [{"logType": "...", "owner": "&lt;gamer inDate&gt;", "inDate": "...", "data": {...}}],
    ///   "ranks": ..., "coupons": ...   (definitions read by the rank and coupon routes, described there)
    /// }
    /// </code>
    /// Columns keep the plain JSON the SDK sent; replies type them ({"S"}, {"N"}, {"BOOL"}, {"M"},
    /// {"L"}, {"NULL"}). A table missing from "tables" is created, private, by its first insert; a
    /// table is public (readable by every gamer) only when the file or Server.DefineTable says so.
    /// inDates are UTC times "yyyy-MM-ddTHH:mm:ss.fffZ", unique and increasing.
    /// </summary>
    internal sealed class Store
    {
        private readonly string file;
        private string lastInDate = "";

        public readonly JsonData Root;

        public Store(string file)
        {
            this.file = file;
            if (file != null && File.Exists(file) && new FileInfo(file).Length > 0)
            {
                Root = JsonMapper.ToObject(File.ReadAllText(file, Encoding.UTF8));
            }
            else
            {
                Root = new JsonData();
                Root.SetJsonType(JsonType.Object);
                Save();
            }
        }

        /// <summary>The named top-level section, created (object or array) when missing.</summary>
        public JsonData Section(string name, bool array = false)
        {
            if (!Root.ContainsKey(name) || Root[name] == null)
            {
                Root[name] = Empty(array);
            }
            return Root[name];
        }

        /// <summary>The named member of an object, created (object or array) when missing.</summary>
        public static JsonData Child(JsonData parent, string name, bool array = false)
        {
            if (!parent.ContainsKey(name) || parent[name] == null)
            {
                parent[name] = Empty(array);
            }
            return parent[name];
        }

        public static JsonData Empty(bool array = false)
        {
            JsonData data = new JsonData();
            data.SetJsonType(array ? JsonType.Array : JsonType.Object);
            return data;
        }

        public static string Str(JsonData parent, string name)
        {
            if (parent == null || !parent.IsObject || !parent.ContainsKey(name) || parent[name] == null)
            {
                return null;
            }
            return parent[name].ToString();
        }

        public static void Remove(JsonData parent, string name)
        {
            ((IDictionary)parent).Remove(name);
        }

        public void Save()
        {
            if (file != null)
            {
                File.WriteAllText(file, Json(Root), new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// The JSON text of a value. JsonData.ToJson() caches its text and misses changes made
        /// inside its members, so the writer form (no cache) is used everywhere.
        /// </summary>
        public static string Json(JsonData data)
        {
            JsonWriter writer = new JsonWriter();
            data.ToJson(writer);
            return writer.ToString();
        }

        /// <summary>A fresh inDate from the clock, later than every one given before.</summary>
        public string NewInDate(DateTime now)
        {
            DateTime time = now.ToUniversalTime();
            string inDate = Format(time);
            DateTime last;
            if (string.CompareOrdinal(inDate, lastInDate) <= 0 && TryParse(lastInDate, out last))
            {
                inDate = Format(last.AddMilliseconds(1));
            }
            lastInDate = inDate;
            return inDate;
        }

        public static string Format(DateTime utc)
        {
            return utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }

        private static bool TryParse(string inDate, out DateTime time)
        {
            return DateTime.TryParseExact(inDate, "yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out time);
        }
    }
}
