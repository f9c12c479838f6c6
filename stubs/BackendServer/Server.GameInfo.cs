// Stands in for the game server's game-info tables and logs: private rows per gamer, public rows readable by all, typed replies.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using LitJson;

namespace BackendServer
{
    public partial class Server
    {
        private const int DefaultPublicLimit = 10;

        /// <summary>Declares a table (public: every gamer may read its rows), keeping its rows.</summary>
        public void DefineTable(string table, bool isPublic)
        {
            lock (store)
            {
                Table(table)["public"] = isPublic;
                store.Save();
            }
        }

        /// <summary>The stored rows of a table (all gamers, or one), oldest first, columns plain: {"inDate", "owner", "columns": {...}}.</summary>
        public JsonData Rows(string table, string gamerInDate = null)
        {
            lock (store)
            {
                JsonData result = Store.Empty(true);
                List<JsonData> rows = Newest(table, gamerInDate);
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    result.Add(JsonMapper.ToObject(Store.Json(rows[i])));
                }
                return result;
            }
        }

        /// <summary>The stored logs of one type, oldest first: {"logType", "owner", "inDate", "data": {...}}.</summary>
        public JsonData Logs(string logType)
        {
            lock (store)
            {
                JsonData result = Store.Empty(true);
                foreach (JsonData log in store.Section("logs", true))
                {
                    if (Store.Str(log, "logType") == logType)
                    {
                        result.Add(JsonMapper.ToObject(Store.Json(log)));
                    }
                }
                return result;
            }
        }

        private JsonData Table(string table)
        {
            JsonData found = Store.Child(store.Section("tables"), table);
            if (!found.ContainsKey("public"))
            {
                found["public"] = false;
            }
            Store.Child(found, "rows", true);
            return found;
        }

        private bool IsPublic(string table)
        {
            JsonData tables = store.Section("tables");
            return tables.ContainsKey(table) && tables[table].ContainsKey("public") && (bool)tables[table]["public"];
        }

        /// <summary>Rows of a table newest first, optionally only one gamer's.</summary>
        private List<JsonData> Newest(string table, string owner)
        {
            List<JsonData> rows = new List<JsonData>();
            JsonData tables = store.Section("tables");
            if (tables.ContainsKey(table))
            {
                foreach (JsonData row in Table(table)["rows"])
                {
                    if (owner == null || Store.Str(row, "owner") == owner)
                    {
                        rows.Add(row);
                    }
                }
            }
            rows.Sort((a, b) => string.CompareOrdinal(Store.Str(b, "inDate"), Store.Str(a, "inDate")));
            return rows;
        }

        private JsonData FindRow(string table, string inDate)
        {
            foreach (JsonData row in Newest(table, null))
            {
                if (Store.Str(row, "inDate") == inDate)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>A plain JSON value as the server returns it: {"S"}, {"N"}, {"BOOL"}, {"M"}, {"L"} or {"NULL"}.</summary>
        internal static JsonData Typed(JsonData value)
        {
            if (value == null)
            {
                return Obj("NULL", true);
            }
            if (value.IsString)
            {
                return Obj("S", (string)value);
            }
            if (value.IsBoolean)
            {
                return Obj("BOOL", (bool)value);
            }
            if (value.IsInt)
            {
                return Obj("N", ((int)value).ToString(CultureInfo.InvariantCulture));
            }
            if (value.IsLong)
            {
                return Obj("N", ((long)value).ToString(CultureInfo.InvariantCulture));
            }
            if (value.IsDouble)
            {
                return Obj("N", ((double)value).ToString("R", CultureInfo.InvariantCulture));
            }
            JsonData inner = Store.Empty(value.IsArray);
            if (value.IsArray)
            {
                foreach (JsonData item in value)
                {
                    inner.Add(Typed(item));
                }
                return Obj("L", inner);
            }
            foreach (string key in value.Keys)
            {
                inner[key] = Typed(value[key]);
            }
            return Obj("M", inner);
        }

        /// <summary>A stored row as replies carry it: its columns typed, then inDate and owner_inDate.</summary>
        internal static JsonData TypedRow(JsonData row)
        {
            JsonData typed = Store.Empty();
            JsonData columns = row["columns"];
            foreach (string key in columns.Keys)
            {
                typed[key] = Typed(columns[key]);
            }
            typed["inDate"] = Obj("S", Store.Str(row, "inDate"));
            typed["owner_inDate"] = Obj("S", Store.Str(row, "owner"));
            return typed;
        }

        private static JsonData RowsReply(IEnumerable<JsonData> rows)
        {
            JsonData list = Store.Empty(true);
            foreach (JsonData row in rows)
            {
                list.Add(TypedRow(row));
            }
            return Obj("rows", list);
        }

        /// <summary>The columns of a body, less the names the server keeps itself.</summary>
        private static IEnumerable<KeyValuePair<string, JsonData>> Columns(Request r)
        {
            if (r.Body != null && r.Body.IsObject)
            {
                foreach (string key in r.Body.Keys)
                {
                    if (key != "inDate" && key != "owner_inDate")
                    {
                        yield return new KeyValuePair<string, JsonData>(key, r.Body[key]);
                    }
                }
            }
        }

        [Route("GET", "/data/gameInfo/v1.2/table", Auth.Gamer)]
        private Reply TableList(Request r)
        {
            JsonData publicTables = Store.Empty(true);
            JsonData privateTables = Store.Empty(true);
            JsonData tables = store.Section("tables");
            foreach (string table in tables.Keys)
            {
                (IsPublic(table) ? publicTables : privateTables).Add(table);
            }
            return Ok(Obj("publicTables", publicTables, "privateTables", privateTables));
        }

        /// <summary>Newest first, limit rows (10 when not given); firstKey is the inDate the next page starts after (null at the end).</summary>
        [Route("GET", "/data/gameInfo/v1.3/public/{table}", Auth.Gamer)]
        private Reply PublicList(Request r)
        {
            if (!IsPublic(r.Arg("table")))
            {
                return NotFound("public table");
            }
            int limit;
            if (!int.TryParse(r.Query["limit"] ?? DefaultPublicLimit.ToString(), out limit) || limit <= 0)
            {
                return BadParameter("limit");
            }
            string after = r.Query["firstKey"];
            List<JsonData> page = new List<JsonData>();
            bool more = false;
            foreach (JsonData row in Newest(r.Arg("table"), null))
            {
                if (after != null && string.CompareOrdinal(Store.Str(row, "inDate"), after) >= 0)
                {
                    continue;
                }
                if (page.Count == limit)
                {
                    more = true;
                    break;
                }
                page.Add(row);
            }
            JsonData reply = RowsReply(page);
            reply["firstKey"] = more ? Store.Str(page[page.Count - 1], "inDate") : null;
            return Ok(reply);
        }

        [Route("GET", "/data/gameInfo/v1.3/public/{table}/{gamer}", Auth.Gamer)]
        private Reply PublicByGamer(Request r)
        {
            if (!IsPublic(r.Arg("table")))
            {
                return NotFound("public table");
            }
            return Ok(RowsReply(Newest(r.Arg("table"), r.Arg("gamer"))));
        }

        [Route("GET", "/data/gameInfo/v1.3/private/{table}", Auth.Gamer)]
        private Reply PrivateList(Request r)
        {
            return Ok(RowsReply(Newest(r.Arg("table"), r.GamerInDate)));
        }

        /// <summary>{"row": [typed row]}: the caller's own row, or any row of a public table.</summary>
        [Route("GET", "/data/gameInfo/v1.3/{table}/{inDate}", Auth.Gamer)]
        private Reply OneRow(Request r)
        {
            JsonData row = FindRow(r.Arg("table"), r.Arg("inDate"));
            if (row == null || !IsPublic(r.Arg("table")) && Store.Str(row, "owner") != r.GamerInDate)
            {
                return NotFound("row");
            }
            JsonData list = Store.Empty(true);
            list.Add(TypedRow(row));
            return Ok(Obj("row", list));
        }

        [Route("POST", "/data/gameInfo/v1.3/{table}", Auth.Gamer)]
        private Reply Insert(Request r)
        {
            JsonData columns = Store.Empty();
            foreach (KeyValuePair<string, JsonData> column in Columns(r))
            {
                columns[column.Key] = column.Value;
            }
            string inDate = store.NewInDate(Clock());
            Table(r.Arg("table"))["rows"].Add(Obj("inDate", inDate, "owner", r.GamerInDate, "columns", columns));
            store.Save();
            return Ok(Obj("inDate", inDate));
        }

        /// <summary>Merges the given columns into the caller's row.</summary>
        [Route("PUT", "/data/gameInfo/v1.3/{table}/{inDate}", Auth.Gamer)]
        private Reply Update(Request r)
        {
            JsonData row = FindRow(r.Arg("table"), r.Arg("inDate"));
            if (row == null || Store.Str(row, "owner") != r.GamerInDate)
            {
                return NotFound("row");
            }
            foreach (KeyValuePair<string, JsonData> column in Columns(r))
            {
                row["columns"][column.Key] = column.Value;
            }
            store.Save();
            return NoContent();
        }

        [Route("DELETE", "/data/gameInfo/v1.3/{table}/{inDate}", Auth.Gamer)]
        private Reply Delete(Request r)
        {
            JsonData row = FindRow(r.Arg("table"), r.Arg("inDate"));
            if (row == null || Store.Str(row, "owner") != r.GamerInDate)
            {
                return NotFound("row");
            }
            JsonData rows = Table(r.Arg("table"))["rows"];
            for (int i = 0; i < rows.Count; i++)
            {
                if (Store.Str(rows[i], "inDate") == r.Arg("inDate"))
                {
                    ((IList)rows).RemoveAt(i);
                    break;
                }
            }
            store.Save();
            return NoContent();
        }

        [Route("POST", "/data/gameLog/{logType}", Auth.Gamer)]
        private Reply InsertLog(Request r)
        {
            JsonData data = Store.Empty();
            foreach (KeyValuePair<string, JsonData> column in Columns(r))
            {
                data[column.Key] = column.Value;
            }
            store.Section("logs", true).Add(Obj("logType", r.Arg("logType"), "owner", r.GamerInDate,
                "inDate", store.NewInDate(Clock()), "data", data));
            store.Save();
            return NoContent();
        }
    }
}
