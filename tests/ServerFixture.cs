using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BackEnd;
using BackEnd.Util;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test that talks to the game server joins this one collection: [Collection("server")].
/// The SDK's addresses and sessions are static, so there is one stand-in server for the run.
/// </summary>
[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
}

/// <summary>
/// Starts the stand-in game server once on a free port with the game's own settings asset, sets
/// GAME_SERVER_URL before any SDK address is read, and makes the SDK's first Initialize with a
/// saved token of an existing account in PlayerPrefs (what the SDK's initialize checks). Tables the game reads
/// with the public calls are declared public. Each test then signs up its own account.
/// </summary>
public class ServerFixture : IDisposable
{
    /// <summary>The fixture of the running collection, for class fixtures that need the server.</summary>
    public static ServerFixture Current { get; private set; }

    public readonly BackendServer.Server Server;
    public readonly string ClientAppId;
    public readonly string DataFile = Path.Combine(Path.GetTempPath(), "game-server-" + Guid.NewGuid().ToString("N") + ".json");

    /// <summary>What the first Initialize saw: the account whose tokens were restored, its callback, GetUserInfo right
    /// after, then the login with those tokens and GetUserInfo after it.</summary>
    public readonly string RestoredGamerInDate;
    public readonly bool InitializeCalledBack;
    public readonly BackendReturnObject UserInfoAfterInitialize, LoginAfterInitialize, UserInfoAfterLogin;

    static int counter;

    public ServerFixture()
    {
        JsonData settings = JsonMapper.ToObject(Resources.Load<TextAsset>("BackendSettings").text);
        ClientAppId = settings["clientAppId"].ToString();
        Server = new BackendServer.Server(FreePort(), DataFile, ClientAppId, settings["signatureKey"].ToString());
        Server.DefineTable("Public_Info", true);
        Server.DefineTable("public_table", true);
        Server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Server.Url);

        RestoredGamerInDate = Server.SignUp(NewId("restored"), "pw");
        // What an earlier run's SaveToken left: both tokens.
        PlayerPrefs.SetString("access_token", Server.NewAccessToken(RestoredGamerInDate, out string refreshToken));
        PlayerPrefs.SetString("refresh_token", refreshToken);
        PlayerPrefs.Save();
        bool calledBack = false;
        Backend.Initialize(() => calledBack = true);
        InitializeCalledBack = calledBack;
        UserInfoAfterInitialize = Backend.IsInitialized ? Backend.BMember.GetUserInfo() : null;
        LoginAfterInitialize = Backend.IsInitialized ? Backend.BMember.LoginWithTheBackendToken() : null;
        UserInfoAfterLogin = Backend.IsInitialized ? Backend.BMember.GetUserInfo() : null;
        Current = this;
    }

    /// <summary>A custom id no other test uses.</summary>
    public static string NewId(string prefix)
    {
        return prefix + "-" + Interlocked.Increment(ref counter) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>Signs a fresh account up through the SDK (its session becomes the SDK's) and returns its custom id.</summary>
    public string NewPlayer(string prefix = "player")
    {
        string id = NewId(prefix);
        BackendReturnObject bro = Backend.BMember.CustomSignUp(id, "pw");
        Assert.True(bro.IsSuccess(), bro.ToString());
        return id;
    }

    /// <summary>Runs a callback form and waits for its result.</summary>
    public static BackendReturnObject Wait(Action<FinishChecker.isCompleted> call)
    {
        BackendReturnObject result = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            call(bro => { result = bro; done.Set(); });
            Assert.True(done.Wait(TimeSpan.FromSeconds(20)), "no callback");
        }
        return result;
    }

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        Server.Stop();
        File.Delete(DataFile);
    }
}
