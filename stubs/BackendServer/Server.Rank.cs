// Stands in for the game server's rank boards (over the gamers' table rows) and coupons.
using System;
using System.Collections.Generic;
using System.Globalization;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file sections read here:
    /// <code>
    ///   "ranks":   {"&lt;rank uuid&gt;": {"title": "...", "table": "Public_Info", "column": "character_All_Level",
    ///               "extraColumn": "current_character" (optional), "order": "desc" (default) | "asc"}},
    ///   "coupons": {"&lt;code&gt;": {"uuid": "&lt;coupon uuid&gt;", "title": "...", "expiry": "2030-01-01T00:00:00.000Z" (optional),
    ///               "items": {"gem": 200}}},
    ///   "couponUses": {"&lt;coupon uuid&gt;": {"&lt;gamer inDate&gt;": "&lt;inDate used&gt;"}}   (kept by the server)
    /// </code>
    /// A board ranks every gamer's newest row of the table that holds a number in the column; equal
    /// scores share a rank (1, 2, 2, 4), the earlier row listed first. Several codes may share one
    /// coupon uuid; a gamer uses a coupon once.
    /// </summary>
    public partial class Server
    {
        /// <summary>The board's entries, best first: gamerInDate, nickname, score, rank and (with an extra column) extraData, typed.</summary>
        private List<JsonData> Board(JsonData definition)
        {
            string column = Store.Str(definition, "column");
            string extra = Store.Str(definition, "extraColumn");
            int direction = Store.Str(definition, "order") == "asc" ? 1 : -1;
            List<JsonData> rows = new List<JsonData>();
            HashSet<string> seen = new HashSet<string>();
            foreach (JsonData row in Newest(Store.Str(definition, "table") ?? "", null))
            {
                if (!double.IsNaN(Number(row["columns"], column)) && seen.Add(Store.Str(row, "owner")))
                {
                    rows.Add(row);
                }
            }
            rows.Sort((a, b) =>
            {
                int byScore = direction * Number(a["columns"], column).CompareTo(Number(b["columns"], column));
                return byScore != 0 ? byScore : string.CompareOrdinal(Store.Str(a, "inDate"), Store.Str(b, "inDate"));
            });
            List<JsonData> entries = new List<JsonData>();
            int rank = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                double score = Number(rows[i]["columns"], column);
                if (i == 0 || score != Number(rows[i - 1]["columns"], column))
                {
                    rank = i + 1;
                }
                string owner = Store.Str(rows[i], "owner");
                JsonData entry = Obj("gamerInDate", S(owner), "nickname", S(GamerNickname(owner)),
                    "score", N(score), "rank", N(rank));
                if (extra != null)
                {
                    entry["extraData"] = Typed(rows[i]["columns"].ContainsKey(extra) ? rows[i]["columns"][extra] : null);
                }
                entries.Add(entry);
            }
            return entries;
        }

        private JsonData RankDefinition(Request r)
        {
            return Find(store.Section("ranks"), r.Arg("uuid"));
        }

        [Route("GET", "/data/rank", Auth.Gamer)]
        private Reply RankList(Request r)
        {
            return Ok(Obj("rows", RowsByUuid("ranks")));
        }

        /// <summary>{"rows": [entries], "totalCount": n}, paged by limit and offset.</summary>
        [Route("GET", "/data/rank/v2.1/{uuid}", Auth.Gamer)]
        private Reply RankRows(Request r)
        {
            JsonData definition = RankDefinition(r);
            return definition == null ? NotFound("rank") : Page(r, Board(definition), "gamerInDate");
        }

        /// <summary>The caller's entry with up to gap entries on each side; 404 when the caller is not on the board.</summary>
        [Route("GET", "/data/rank/v2.1/{uuid}/gamer", Auth.Gamer)]
        private Reply MyRank(Request r)
        {
            JsonData definition = RankDefinition(r);
            int gap;
            if (definition == null)
            {
                return NotFound("rank");
            }
            if (!int.TryParse(r.Query["gap"] ?? "0", out gap) || gap < 0)
            {
                return BadParameter("gap");
            }
            List<JsonData> board = Board(definition);
            int mine = board.FindIndex(entry => Store.Str(entry["gamerInDate"], "S") == r.GamerInDate);
            if (mine < 0)
            {
                return NotFound("gamer on this rank");
            }
            JsonData rows = Store.Empty(true);
            for (int i = Math.Max(0, mine - gap); i <= Math.Min(board.Count - 1, mine + gap); i++)
            {
                rows.Add(board[i]);
            }
            return Ok(Obj("rows", rows, "totalCount", board.Count));
        }

        /// <summary>{"rank": the rank that score would take, "totalCount": n}.</summary>
        [Route("GET", "/data/rank/v2.1/{uuid}/score/{score}", Auth.Gamer)]
        private Reply RankByScore(Request r)
        {
            JsonData definition = RankDefinition(r);
            double score;
            if (definition == null)
            {
                return NotFound("rank");
            }
            if (!double.TryParse(r.Arg("score"), NumberStyles.Float, CultureInfo.InvariantCulture, out score))
            {
                return BadParameter("score");
            }
            int direction = Store.Str(definition, "order") == "asc" ? 1 : -1;
            List<JsonData> board = Board(definition);
            int better = board.FindAll(entry => direction * double.Parse(Store.Str(entry["score"], "N"), CultureInfo.InvariantCulture).CompareTo(score) < 0).Count;
            return Ok(Obj("rank", better + 1, "totalCount", board.Count));
        }

        /// <summary>Each coupon (by uuid) with title, expiry, items and whether the caller has used it.</summary>
        [Route("GET", "/data/coupon/v2", Auth.Gamer)]
        private Reply CouponList(Request r)
        {
            JsonData coupons = store.Section("coupons");
            JsonData uses = store.Section("couponUses");
            JsonData rows = Store.Empty(true);
            HashSet<string> listed = new HashSet<string>();
            foreach (string code in coupons.Keys)
            {
                string uuid = Store.Str(coupons[code], "uuid");
                if (listed.Add(uuid))
                {
                    JsonData row = TypedFields(coupons[code]);
                    row["used"] = Obj("BOOL", Find(Store.Child(uses, uuid), r.GamerInDate) != null);
                    rows.Add(row);
                }
            }
            return Ok(Obj("rows", rows));
        }

        /// <summary>{"uuid", "title", "items"}, plain; 404 unknown code, 410 expired, 409 used by this gamer before.</summary>
        [Route("PUT", "/data/coupon/v2", Auth.Gamer)]
        private Reply UseCoupon(Request r)
        {
            JsonData coupon = Find(store.Section("coupons"), r.Field("id") ?? "");
            if (coupon == null)
            {
                return NotFound("coupon");
            }
            string expiry = Store.Str(coupon, "expiry");
            if (expiry != null && DateTime.Parse(expiry, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal) < Clock().ToUniversalTime())
            {
                return Error(410, "GoneResourceException", "expired coupon");
            }
            string uuid = Store.Str(coupon, "uuid");
            JsonData used = Store.Child(store.Section("couponUses"), uuid);
            if (Find(used, r.GamerInDate) != null)
            {
                return Error(409, "DuplicatedParameterException", "coupon already used");
            }
            used[r.GamerInDate] = store.NewInDate(Clock());
            store.Save();
            return Ok(Obj("uuid", uuid, "title", Store.Str(coupon, "title"), "items", Copy(coupon.ContainsKey("items") ? coupon["items"] : null)));
        }
    }
}
