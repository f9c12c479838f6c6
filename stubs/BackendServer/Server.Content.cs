// Stands in for the game server's project content: notices, events, the emergency notice file, charts and probability files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file sections read here (definitions an operator would make; each optional):
    /// <code>
    ///   "notices":  {"&lt;inDate&gt;": {"title": "...", "content": "...", ...}},   (events the same, in "events")
    ///   "settings": {"emergencyNotice": {...} or its JSON text},              (the www host's emergency.json)
    ///   "charts":   {"&lt;chartName&gt;": {"version": 1 | 2, "fileId": "&lt;uuid&gt;" (v1) | 12 (v2) | null (none selected),
    ///                "rows": [{"itemName": "sword", "price": 100}, ...]}},
    ///   "probabilities": {"&lt;fileId&gt;": {"title": "...", "version": 1 | 2, "items": [{"weight": 70, "name": "common"}, ...]}}
    /// </code>
    /// Lists come newest (largest inDate) first; rows come back typed. A probability draw picks an
    /// item with chance weight / (sum of weights), with the server's Random.
    /// </summary>
    public partial class Server
    {
        /// <summary>The key the SDK signs the client app id with to name its emergency notice folder (ServerNetWork.TEMP_SIGNATURE).</summary>
        private const string EmergencyNoticeKey = "TEMP_SIGNATURE_KEY_PLACEHOLDER";

        private readonly Random random = new Random();

        /// <summary>
        /// Sets (or, with null, removes) one entry of a data-file section, as an operator would:
        /// value is a JsonData, JSON text, or an object LitJson writes (e.g. an anonymous object).
        /// </summary>
        public void Define(string section, string key, object value)
        {
            lock (store)
            {
                if (value == null)
                {
                    Store.Remove(store.Section(section), key);
                }
                else
                {
                    store.Section(section)[key] = value as JsonData ?? JsonMapper.ToObject(value as string ?? JsonMapper.ToJson(value));
                }
                store.Save();
            }
        }

        /// <summary>Every definition of a section keyed by uuid, typed, with its uuid.</summary>
        private JsonData RowsByUuid(string section)
        {
            JsonData definitions = store.Section(section);
            JsonData rows = Store.Empty(true);
            foreach (string uuid in definitions.Keys)
            {
                rows.Add(TypedFields(definitions[uuid], "uuid", S(uuid)));
            }
            return rows;
        }

        /// <summary>A copy of a data-file section as stored.</summary>
        public JsonData Data(string section)
        {
            lock (store)
            {
                return JsonMapper.ToObject(Store.Json(store.Section(section)));
            }
        }

        /// <summary>A copy of an object or array (JsonMapper reads no bare values back, and those need no copy).</summary>
        private static JsonData Copy(JsonData data)
        {
            return data == null || !data.IsObject && !data.IsArray ? data : JsonMapper.ToObject(Store.Json(data));
        }

        /// <summary>The keys of a map of dates (inDates), oldest date first, or newest first.</summary>
        private static List<string> KeysByDate(JsonData map, bool newest)
        {
            List<string> keys = new List<string>(map.Keys);
            keys.Sort((a, b) => (newest ? -1 : 1) * string.CompareOrdinal(Store.Str(map, a), Store.Str(map, b)));
            return keys;
        }

        /// <summary>Every member of a plain object typed, plus the given extra pairs (already typed).</summary>
        internal static JsonData TypedFields(JsonData plain, params object[] extra)
        {
            JsonData typed = Obj(extra);
            if (plain != null && plain.IsObject)
            {
                foreach (string key in plain.Keys)
                {
                    typed[key] = Typed(plain[key]);
                }
            }
            return typed;
        }

        /// <summary>{"S": text}, or {"NULL": true} for null.</summary>
        internal static JsonData S(string text)
        {
            return text == null ? Typed(null) : Obj("S", text);
        }

        internal static JsonData N(double number)
        {
            return Obj("N", number.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>A plain JSON number as a double; NaN for anything else.</summary>
        internal static double Number(JsonData value)
        {
            if (value == null) return double.NaN;
            if (value.IsInt) return (int)value;
            if (value.IsLong) return (long)value;
            if (value.IsDouble) return (double)value;
            return double.NaN;
        }

        private static double Number(JsonData parent, string name)
        {
            return parent != null && parent.IsObject && parent.ContainsKey(name) ? Number(parent[name]) : double.NaN;
        }

        /// <summary>The keys of an object section, largest (newest inDate) first.</summary>
        private static List<string> NewestKeys(JsonData section)
        {
            List<string> keys = new List<string>(section.Keys);
            keys.Sort((a, b) => string.CompareOrdinal(b, a));
            return keys;
        }

        private string GamerNickname(string gamerInDate)
        {
            return Store.Str(Find(store.Section("accounts"), gamerInDate), "nickname");
        }

        /// <summary>
        /// One page of typed rows: {"rows": [...], "totalCount": n, "firstKey": the last row's keyField
        /// when more rows follow, else null}. "offset" skips rows, "firstKey" starts after the row
        /// whose keyField ({"S"}) is that value, and "limit" (10 when not given) caps the page.
        /// </summary>
        private static Reply Page(Request r, List<JsonData> rows, string keyField)
        {
            int limit = 10, offset = 0;
            if (r.Query["limit"] != null && (!int.TryParse(r.Query["limit"], out limit) || limit <= 0)
                || r.Query["offset"] != null && (!int.TryParse(r.Query["offset"], out offset) || offset < 0))
            {
                return BadParameter("limit or offset");
            }
            string firstKey = r.Query["firstKey"];
            if (firstKey != null)
            {
                int at = rows.FindIndex(row => Store.Str(row[keyField], "S") == firstKey);
                if (at < 0)
                {
                    return BadParameter("firstKey");
                }
                offset = at + 1;
            }
            JsonData page = Store.Empty(true);
            for (int i = offset; i < rows.Count && page.Count < limit; i++)
            {
                page.Add(rows[i]);
            }
            bool more = offset + limit < rows.Count;
            return Ok(Obj("rows", page, "totalCount", rows.Count, "firstKey", more ? Store.Str(rows[offset + limit - 1][keyField], "S") : null));
        }

        private Reply ListOf(string section)
        {
            JsonData items = store.Section(section);
            JsonData rows = Store.Empty(true);
            foreach (string inDate in NewestKeys(items))
            {
                rows.Add(TypedFields(items[inDate], "inDate", S(inDate)));
            }
            return Ok(Obj("rows", rows));
        }

        private Reply OneOf(string section, string inDate)
        {
            JsonData item = Find(store.Section(section), inDate);
            return item == null ? NotFound(section.TrimEnd('s')) : Ok(Obj("row", TypedFields(item, "inDate", S(inDate))));
        }

        [Route("GET", "/data/notice/v1.1", Auth.Gamer)]
        [Route("GET", "/data/event/v1.1", Auth.Gamer)]
        private Reply NoticeOrEventList(Request r)
        {
            return ListOf(r.Segments[1] + "s");
        }

        [Route("GET", "/data/notice/v1.1/{inDate}", Auth.Gamer)]
        [Route("GET", "/data/event/v1.1/{inDate}", Auth.Gamer)]
        private Reply NoticeOrEventOne(Request r)
        {
            return OneOf(r.Segments[1] + "s", r.Arg("inDate"));
        }

        /// <summary>The www host's file: its folder is the lower-case hex HMAC-SHA256 of the client app id.</summary>
        [Route("GET", "/{folder}/project/notice/emergency.json", Auth.None)]
        private Reply EmergencyNotice(Request r)
        {
            StringBuilder folder = new StringBuilder();
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.ASCII.GetBytes(EmergencyNoticeKey)))
            {
                foreach (byte b in hmac.ComputeHash(Encoding.ASCII.GetBytes(clientAppId)))
                {
                    folder.Append(b.ToString("x2"));
                }
            }
            JsonData notice = Find(store.Section("settings"), "emergencyNotice");
            if (r.Arg("folder") != folder.ToString() || notice == null)
            {
                return NotFound("emergency notice");
            }
            return Ok(notice.IsString ? JsonMapper.ToObject((string)notice) : notice);
        }

        private static int Version(JsonData definition)
        {
            return Number(definition, "version") == 1 ? 1 : 2;
        }

        /// <summary>The selected file of a chart or probability file as its list row names it (v1 uuid map, v2 id number).</summary>
        private static void AddFileId(JsonData row, JsonData definition, string v1Key, string v2Key, string id)
        {
            if (Version(definition) == 1)
            {
                row[v1Key] = Obj("M", Obj("uuid", S(id)));
            }
            else
            {
                row[v2Key] = id == null ? Obj("NULL", true) : Obj("N", id);
            }
        }

        /// <summary>Every chart: chartName, and selectedChartFile (v1) or selectedChartFileId (v2).</summary>
        [Route("GET", "/data/chart/v2", Auth.Gamer)]
        private Reply ChartList(Request r)
        {
            JsonData charts = store.Section("charts");
            JsonData rows = Store.Empty(true);
            foreach (string name in charts.Keys)
            {
                JsonData row = Obj("chartName", S(name));
                AddFileId(row, charts[name], "selectedChartFile", "selectedChartFileId", Store.Str(charts[name], "fileId"));
                rows.Add(row);
            }
            return Ok(Obj("rows", rows));
        }

        /// <summary>{"rows": [the chart's rows, typed]}: /chart/v2/{id} reads a v2 file, /chart/{uuid} a v1 one.</summary>
        [Route("GET", "/data/chart/v2/{fileId}", Auth.Gamer)]
        [Route("GET", "/data/chart/{fileId}", Auth.Gamer)]
        private Reply ChartContents(Request r)
        {
            string fileId = r.Arg("fileId");
            int version = r.Segments.Length == 4 ? 2 : 1;
            JsonData charts = store.Section("charts");
            foreach (string name in charts.Keys)
            {
                if (Store.Str(charts[name], "fileId") == fileId && Version(charts[name]) == version)
                {
                    JsonData rows = Store.Empty(true);
                    foreach (JsonData row in Store.Child(charts[name], "rows", true))
                    {
                        rows.Add(TypedFields(row));
                    }
                    return Ok(Obj("rows", rows));
                }
            }
            return NotFound("chart file");
        }

        /// <summary>Every probability file: title, and selectedProbabilityCardFile (v1) or selectedProbabilityFileId (v2).</summary>
        [Route("GET", "/data/probability/v1", Auth.Gamer)]
        private Reply ProbabilityList(Request r)
        {
            JsonData files = store.Section("probabilities");
            JsonData rows = Store.Empty(true);
            foreach (string id in files.Keys)
            {
                JsonData row = Obj("title", S(Store.Str(files[id], "title")));
                AddFileId(row, files[id], "selectedProbabilityCardFile", "selectedProbabilityFileId", id);
                rows.Add(row);
            }
            return Ok(Obj("rows", rows));
        }

        /// <summary>count items drawn by weight from a file of that version (null when there is no such file).</summary>
        private JsonData Draw(string fileId, int version, int count)
        {
            JsonData file = Find(store.Section("probabilities"), fileId);
            if (file == null || version != 0 && Version(file) != version)
            {
                return null;
            }
            JsonData items = Store.Child(file, "items", true);
            double total = 0;
            foreach (JsonData item in items)
            {
                total += Math.Max(0, Number(item, "weight"));
            }
            JsonData drawn = Store.Empty(true);
            for (int n = 0; n < count && total > 0; n++)
            {
                double at = random.NextDouble() * total;
                foreach (JsonData item in items)
                {
                    double weight = Math.Max(0, Number(item, "weight"));
                    if (weight > 0 && (at -= weight) < 0)
                    {
                        drawn.Add(TypedFields(item));
                        break;
                    }
                }
            }
            return drawn;
        }

        /// <summary>{"element": one item}: /probability/v1/{id} draws from a v2 file, /random/v1/{uuid} from a v1 one.</summary>
        [Route("GET", "/data/probability/v1/{fileId}", Auth.Gamer)]
        [Route("GET", "/data/random/v1/{fileId}", Auth.Gamer)]
        private Reply Probability(Request r)
        {
            JsonData drawn = Draw(r.Arg("fileId"), r.Segments[1] == "random" ? 1 : 2, 1);
            return drawn == null ? NotFound("probability file") : drawn.Count == 0 ? BadParameter("weights") : Ok(Obj("element", drawn[0]));
        }

        /// <summary>{"elements": [count items]}, count from 1 to 100.</summary>
        [Route("GET", "/data/probability/v1/{count}/{fileId}", Auth.Gamer)]
        private Reply Probabilities(Request r)
        {
            int count;
            if (!int.TryParse(r.Arg("count"), out count) || count < 1 || count > 100)
            {
                return BadParameter("count");
            }
            JsonData drawn = Draw(r.Arg("fileId"), 0, count);
            return drawn == null ? NotFound("probability file") : drawn.Count == 0 ? BadParameter("weights") : Ok(Obj("elements", drawn));
        }
    }
}
