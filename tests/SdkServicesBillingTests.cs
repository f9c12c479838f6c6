/*
 * Exercises Backend.TBC, Backend.Receipt and Backend.Room through the SDK, using products defined
 * on the server for one test through ServiceTests.Define. The server's Paid switch decides whether
 * receipts count as paid. The billing test turns it on only inside try/finally, so the switch is
 * off again even when an assertion inside fails. The room test moves the SDK's session between a
 * guest and an owner with Login.
 */
using System;
using System.Collections.Generic;
using BackEnd;
using LitJson;
using Xunit;

// TBC balance, products, charge and use, store receipts (unpaid unless the test sets Paid), and rooms.
[Collection("server")]
public class SdkServicesBillingTests : ServiceTests
{
    public SdkServicesBillingTests(ServerFixture fixture) : base(fixture)
    {
    }

    /// <summary>A Google receipt as the store plug-in hands it over: JSON nested in strings.</summary>
    static string GoogleReceipt(string productId, string token)
    {
        // The purchase JSON is stored as a string inside Payload, and Payload is itself a string
        // inside the outer object, so there are three levels of ToJson.
        string purchase = JsonMapper.ToJson(new Dictionary<string, object> { { "orderId", "GPA." + token }, { "productId", productId }, { "purchaseToken", token } });
        string payload = JsonMapper.ToJson(new Dictionary<string, object> { { "json", purchase }, { "signature", "sig" } });
        // TransactionID and orderId both carry the token, so each token yields one distinct
        // receipt.
        return JsonMapper.ToJson(new Dictionary<string, object> { { "Store", "GooglePlay" }, { "TransactionID", "GPA." + token }, { "Payload", payload } });
    }

    [Fact]
    public void TbcIsChargedOnlyWithAPaidReceipt()
    {
        string gemPack = ServerFixture.NewId("gem_pack"), sword = Guid.NewGuid().ToString();
        // gemPack is a charge product worth 100 TBC, and sword is a product bought for 30.
        Define("products", Guid.NewGuid().ToString(), new { name = "gems", productId = gemPack, amountTBC = 100 });
        Define("products", sword, new { name = "sword", price = 30 });
        Player();
        Assert.Contains(sword, Strings(Json(Backend.TBC.GetProductList())["rows"], "uuid"));
        Assert.Equal(0, (int)Json(Backend.TBC.GetTBC())["amountTBC"]);
        Assert.Equal("0", Backend.TBC.GetAmountTBC());

        // The store stand-in says unpaid: no charge, no valid receipt.
        string token = Guid.NewGuid().ToString("N");
        // While unpaid, every charge and validation answers 402. With a balance of 0, buying the
        // sword answers 412.
        Fails("402", Backend.TBC.ChargeTBC(gemPack, token, "pack"));
        Fails("402", Backend.Receipt.IsValidateGooglePurchase(GoogleReceipt(gemPack, token), "pack"));
        Fails("402", Backend.Receipt.IsValidateApplePurchase("apple-receipt-" + token, "pack"));
        Fails("412", Backend.TBC.UseTBC(sword, "buy"));

        fixture.Server.Paid = true;
        try
        {
            Json(Backend.TBC.ChargeTBC(GoogleReceipt(gemPack, token), "pack"));
            // Charging the same token again answers 409, whether the first charge passed the whole
            // receipt or the product and token separately.
            Fails("409", ServerFixture.Wait(cb => Backend.TBC.ChargeTBC(gemPack, token, "again", cb)));
            Json(Backend.Receipt.IsValidateGooglePurchase(GoogleReceipt(gemPack, token + "-2"), "pack"));
            // Google validation is keyed by token: the "-2" receipt validates once and then
            // answers 409.
            Fails("409", Backend.Receipt.IsValidateGooglePurchase(GoogleReceipt(gemPack, token + "-2"), "pack"));
            Json(ServerFixture.Wait(cb => Backend.Receipt.IsValidateApplePurchase("apple-receipt-" + token, "pack", cb)));
        }
        finally
        {
            fixture.Server.Paid = false;
        }
        // Only ChargeTBC added to the balance. Its 100 pays for three swords (100 to 70 to 40 to
        // 10), the fourth answers 412, and 10 remains.
        Json(Backend.TBC.UseTBC(sword, "buy"));
        Json(ServerFixture.Wait(cb => Backend.TBC.UseTBC(sword, "buy", cb)));
        Json(Backend.TBC.UseTBC(sword, "buy"));
        Fails("412", Backend.TBC.UseTBC(sword, "buy"));
        Assert.Equal(10, (int)Json(Backend.TBC.GetTBC())["amountTBC"]);
        Assert.Equal("10", Backend.TBC.GetAmountTBC());
    }

    [Fact]
    public void RoomsAreCreatedJoinedAndClosed()
    {
        string guest = Player();
        // Player leaves the session on the last account made, so the owner creates the room.
        string owner = Player();
        string room = Json(Backend.Room.CreateRoom("race", "waiting", "{\"map\":1}"))["inDate"].ToString();
        Login(guest);
        Json(Backend.Room.JoinRoom(room));
        // Joining twice answers 409, and a non-owner's update answers 403. The room then holds the
        // owner and the guest.
        Fails("409", Backend.Room.JoinRoom(room));
        Fails("403", Backend.Room.UpdateRoom(room, "mine"));
        Assert.Equal(2, Json(Backend.Room.GetRoom(room))["room"]["users"]["L"].Count);
        // The guest leaves here, which is why the list below shows one user.
        Json(Backend.Room.ExitRoom(room));

        Login(owner);
        // The empty arguments leave the title as it was: the listed room still reads "race" while
        // its state becomes "playing".
        Json(ServerFixture.Wait(cb => Backend.Room.UpdateRoom(room, "", "playing", "", cb)));
        JsonData listed = Json(Backend.Room.GetRoomList())["rows"];
        // This finds the room in the list by inDate. Listed values come wrapped by type and are
        // read through the S and L keys.
        JsonData mine = listed[Strings(listed, "inDate").IndexOf(room)];
        Assert.Equal("race", mine["title"]["S"].ToString());
        Assert.Equal("playing", mine["state"]["S"].ToString());
        Assert.Equal(1, mine["users"]["L"].Count);
        // Once the room is deleted, reading it answers 404.
        Json(Backend.Room.DeleteRoom(room));
        Fails("404", Backend.Room.GetRoom(room));
    }
}
