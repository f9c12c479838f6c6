using System.Collections.Generic;
using BackEnd.Value;
using LitJson;
using Xunit;

// The SDK's own receipt parsing, through the engine's JsonUtility.
public class SdkEngineTests
{
    [Fact]
    public void JsonUtilityMapsJsonToPublicFieldsLayerByLayer()
    {
        // A store receipt nests JSON inside strings, three layers deep.
        string purchase = JsonMapper.ToJson(new Dictionary<string, object> { { "orderId", "GPA.1" }, { "productId", "gem_100" }, { "purchaseTime", 1700000000000L }, { "purchaseState", 0 }, { "purchaseToken", "tok" } });
        string payload = JsonMapper.ToJson(new Dictionary<string, object> { { "json", purchase }, { "signature", "sig" } });
        string receipt = JsonMapper.ToJson(new Dictionary<string, object> { { "Store", "GooglePlay" }, { "TransactionID", "GPA.1" }, { "Payload", payload } });

        GooglePurchase parsed = GooglePurchase.FromJson(receipt);

        Assert.Equal("GooglePlay", parsed.Store);
        Assert.Equal("sig", parsed.PayloadData.signature);
        Assert.Equal("gem_100", parsed.PayloadData.PurchaseData.productId);
        Assert.Equal(1700000000000L, parsed.PayloadData.PurchaseData.purchaseTime);
        Assert.Equal("tok", parsed.PayloadData.PurchaseData.purchaseToken);
    }
}
