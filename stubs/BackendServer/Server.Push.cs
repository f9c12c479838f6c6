// Stands in for the game server's push registry: one device token per gamer.
using LitJson;

namespace BackendServer
{
    /// <summary>
    /// Data-file section (kept by the server): "deviceTokens": {"&lt;gamer inDate&gt;": {"os": "android" | "iosDev" | "iosProd", "deviceToken": "..."}}.
    /// </summary>
    public partial class Server
    {
        [Route("PUT", "/data/push", Auth.Gamer)]
        private Reply PutDeviceToken(Request r)
        {
            string os = r.Field("os");
            if (os != "android" && os != "iosDev" && os != "iosProd" || string.IsNullOrEmpty(r.Field("deviceToken")))
            {
                return BadParameter("os or deviceToken");
            }
            store.Section("deviceTokens")[r.GamerInDate] = Obj("os", os, "deviceToken", r.Field("deviceToken"));
            store.Save();
            return NoContent();
        }

        [Route("DELETE", "/data/push/gamer/v1", Auth.Gamer)]
        private Reply DeleteDeviceToken(Request r)
        {
            if (Find(store.Section("deviceTokens"), r.GamerInDate) == null)
            {
                return NotFound("device token");
            }
            Store.Remove(store.Section("deviceTokens"), r.GamerInDate);
            store.Save();
            return NoContent();
        }
    }
}
