using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BackEnd.Value;
using LitJson;
using UnityEngine.Hosting;
using UnityEngine.Networking;
using Xunit;

// The engine pieces the SDK calls: JsonUtility (through the SDK's own receipt parsing) and UnityWebRequest.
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

    [Fact]
    public void UnityWebRequestDoesRealHttpAndCompletesOnALaterFrame()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(baseUrl);
        listener.Start();
        Task.Run(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                HttpListenerContext context = listener.GetContext();
                bool found = context.Request.Url.AbsolutePath == "/notice.json";
                byte[] body = Encoding.UTF8.GetBytes(found ? "notice" : "gone");
                context.Response.StatusCode = found ? 200 : 404;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });

        UnityWebRequest ok = UnityWebRequest.Get(baseUrl + "notice.json");
        UnityWebRequest missing = UnityWebRequest.Get(baseUrl + "missing.json");
        int completed = 0;
        ok.SendWebRequest().completed += op => completed++;
        missing.SendWebRequest().completed += op => completed++;
        Assert.Equal(0, completed);

        RunFramesUntil(() => completed == 2);
        listener.Stop();
        UnityWebRequest unreachable = UnityWebRequest.Get(baseUrl + "notice.json");
        unreachable.SendWebRequest().completed += op => completed++;
        RunFramesUntil(() => completed == 3);

        Assert.Equal(3, completed);
        Assert.Equal("notice", ok.downloadHandler.text);
        Assert.False(ok.isHttpError || ok.isNetworkError);
        Assert.True(missing.isHttpError);
        Assert.Equal(404, missing.responseCode);
        Assert.True(unreachable.isNetworkError);
    }

    private static void RunFramesUntil(System.Func<bool> condition)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition() && clock.ElapsedMilliseconds < 10000)
        {
            ScenePlayer.Frame();
            Thread.Sleep(5);
        }
    }
}
