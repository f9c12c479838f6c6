// Stands in for the game server's billing (in-game currency TBC, products, store receipts) and rooms; the store's answer is "unpaid" unless a test sets Paid.
using System.Collections.Generic;
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file sections read here:
    /// <code>
    ///   "products": {"&lt;product uuid&gt;": {"name": "...", "productId": "gem_100" (store product; optional),
    ///                "amountTBC": 100 (TBC a paid charge adds), "price": 50 (TBC a use spends; optional)}},
    ///   "tbc":      {"&lt;gamer inDate&gt;": 150},                                   (balances, kept by the server)
    ///   "receipts": {"&lt;receipt token&gt;": {"gamer", "platform", "productId", "details", "inDate"}},   (kept)
    ///   "rooms":    {"&lt;room id&gt;": {"title", "state", "gameInfo", "owner": "&lt;gamer&gt;", "users": {"&lt;gamer&gt;": "&lt;joined&gt;"}}}   (kept)
    /// </code>
    /// A receipt (a charge's or a validation's) counts only when the store says it was paid, which
    /// the stand-in store says only while Paid is set: otherwise 402. A receipt counts once (409).
    /// </summary>
    public partial class Server
    {
        /// <summary>The store stand-in's answer for every receipt: paid or not. Only a test's own code sets it.</summary>
        public bool Paid;

        private double Balance(string gamer)
        {
            double balance = Number(store.Section("tbc"), gamer);
            return double.IsNaN(balance) ? 0 : balance;
        }

        /// <summary>The uuid of the product sold in the store as productId, or null.</summary>
        private string ProductOf(string productId)
        {
            JsonData products = store.Section("products");
            foreach (string uuid in products.Keys)
            {
                if (productId != null && Store.Str(products[uuid], "productId") == productId)
                {
                    return uuid;
                }
            }
            return null;
        }

        /// <summary>Null when the store accepts the receipt token (and it is now recorded), else the error.</summary>
        private Reply AcceptReceipt(Request r, string platform, string productId)
        {
            string token = r.Field("token");
            if (string.IsNullOrEmpty(token))
            {
                return BadParameter("token");
            }
            if (!Paid)
            {
                return Error(402, "PaymentRequiredException", "the store has no payment for this receipt");
            }
            if (Find(store.Section("receipts"), token) != null)
            {
                return Error(409, "DuplicatedParameterException", "receipt already used");
            }
            store.Section("receipts")[token] = Obj("gamer", r.GamerInDate, "platform", platform, "productId", productId,
                "details", r.Field("details"), "inDate", store.NewInDate(Clock()));
            store.Save();
            return null;
        }

        [Route("GET", "/data/billing/product", Auth.Gamer)]
        private Reply ProductList(Request r)
        {
            return Ok(Obj("rows", RowsByUuid("products")));
        }

        [Route("GET", "/data/billing/tbc", Auth.Gamer)]
        private Reply GetTBC(Request r)
        {
            return Ok(Obj("amountTBC", (long)Balance(r.GamerInDate)));
        }

        /// <summary>type "save": a paid receipt for a product's productId adds its amountTBC; type "use": spends a product's price (412 beyond the balance).</summary>
        [Route("POST", "/data/billing/tbc/v1.1", Auth.Gamer)]
        private Reply ChangeTBC(Request r)
        {
            JsonData products = store.Section("products");
            if (r.Field("type") == "save")
            {
                string uuid = ProductOf(r.Field("productId"));
                if (uuid == null || double.IsNaN(Number(products[uuid], "amountTBC")))
                {
                    return NotFound("product");
                }
                Reply refused = AcceptReceipt(r, r.Field("platform"), r.Field("productId"));
                if (refused != null)
                {
                    return refused;
                }
                store.Section("tbc")[r.GamerInDate] = (long)(Balance(r.GamerInDate) + Number(products[uuid], "amountTBC"));
            }
            else if (r.Field("type") == "use")
            {
                string uuid = r.Field("productUuid") ?? "";
                if (Find(products, uuid) == null || double.IsNaN(Number(products[uuid], "price")))
                {
                    return NotFound("product");
                }
                double price = Number(products[uuid], "price");
                if (Balance(r.GamerInDate) < price)
                {
                    return Error(412, "PreconditionFailed", "not enough TBC");
                }
                store.Section("tbc")[r.GamerInDate] = (long)(Balance(r.GamerInDate) - price);
            }
            else
            {
                return BadParameter("type");
            }
            store.Save();
            return NoContent();
        }

        /// <summary>A Google receipt sends productId and the purchase token, an Apple one the whole receipt as token.</summary>
        [Route("POST", "/data/receipt/v1.1", Auth.Gamer)]
        private Reply ValidateReceipt(Request r)
        {
            string productId = r.Field("productId");
            return AcceptReceipt(r, productId == null ? "apple" : "google", productId) ?? NoContent();
        }

        private JsonData RoomRow(string id)
        {
            JsonData room = store.Section("rooms")[id];
            JsonData users = Store.Empty(true);
            foreach (string gamer in room["users"].Keys)
            {
                users.Add(S(gamer));
            }
            return Obj("inDate", S(id), "title", S(Store.Str(room, "title")), "state", S(Store.Str(room, "state")),
                "gameInfo", S(Store.Str(room, "gameInfo")), "owner", S(Store.Str(room, "owner")), "users", Obj("L", users));
        }

        [Route("GET", "/data/room", Auth.Gamer)]
        private Reply RoomList(Request r)
        {
            JsonData rows = Store.Empty(true);
            foreach (string id in NewestKeys(store.Section("rooms")))
            {
                rows.Add(RoomRow(id));
            }
            return Ok(Obj("rows", rows));
        }

        /// <summary>The creator owns the room and is its first user.</summary>
        [Route("POST", "/data/room", Auth.Gamer)]
        private Reply CreateRoom(Request r)
        {
            if (string.IsNullOrEmpty(r.Field("title")))
            {
                return BadParameter("title");
            }
            string id = store.NewInDate(Clock());
            store.Section("rooms")[id] = Obj("title", r.Field("title"), "state", r.Field("state") ?? "", "gameInfo", r.Field("gameInfo") ?? "",
                "owner", r.GamerInDate, "users", Obj(r.GamerInDate, id));
            store.Save();
            return Ok(Obj("inDate", id));
        }

        /// <summary>Runs act on the room (404 when there is none), saving after.</summary>
        private Reply OnRoom(Request r, bool ownerOnly, System.Func<JsonData, Reply> act)
        {
            JsonData room = Find(store.Section("rooms"), r.Arg("id"));
            if (room == null)
            {
                return NotFound("room");
            }
            if (ownerOnly && Store.Str(room, "owner") != r.GamerInDate)
            {
                return Error(403, "ForbiddenException", "not the room's owner");
            }
            Reply reply = act(room);
            store.Save();
            return reply;
        }

        [Route("GET", "/data/room/{id}", Auth.Gamer)]
        private Reply GetRoom(Request r)
        {
            return OnRoom(r, false, room => Ok(Obj("room", RoomRow(r.Arg("id")))));
        }

        /// <summary>Sets title, state and gameInfo; an empty value (the SDK's default) leaves that one as it was.</summary>
        [Route("PUT", "/data/room/{id}", Auth.Gamer)]
        private Reply UpdateRoom(Request r)
        {
            return OnRoom(r, true, room =>
            {
                foreach (string field in new[] { "title", "state", "gameInfo" })
                {
                    if (!string.IsNullOrEmpty(r.Field(field)))
                    {
                        room[field] = r.Field(field);
                    }
                }
                return NoContent();
            });
        }

        [Route("DELETE", "/data/room/{id}", Auth.Gamer)]
        private Reply DeleteRoom(Request r)
        {
            return OnRoom(r, true, room =>
            {
                Store.Remove(store.Section("rooms"), r.Arg("id"));
                return NoContent();
            });
        }

        [Route("POST", "/data/room/{id}/user", Auth.Gamer)]
        private Reply JoinRoom(Request r)
        {
            return OnRoom(r, false, room =>
            {
                if (Find(room["users"], r.GamerInDate) != null)
                {
                    return Error(409, "DuplicatedParameterException", "already in the room");
                }
                room["users"][r.GamerInDate] = store.NewInDate(Clock());
                return NoContent();
            });
        }

        [Route("DELETE", "/data/room/{id}/user", Auth.Gamer)]
        private Reply ExitRoom(Request r)
        {
            return OnRoom(r, false, room =>
            {
                if (Find(room["users"], r.GamerInDate) == null)
                {
                    return NotFound("gamer in the room");
                }
                Store.Remove(room["users"], r.GamerInDate);
                return NoContent();
            });
        }
    }
}
