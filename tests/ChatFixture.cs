using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using BackEnd;
using LitJson;
using UnityEngine;

/// <summary>
/// The chat tests' servers: the game-server stand-in (the SDK is initialized against it) and the chat stand-in,
/// whose certificate comes from a CA made for this run. Mono trusts that CA in this test process only.
/// </summary>
public class ChatFixture : IDisposable
{
    public readonly BackendServer.Server Game;
    public readonly ChatServer.Server Chat;
    public readonly string ClientAppId;
    readonly string folder = Path.Combine(Path.GetTempPath(), "chat-run-" + Guid.NewGuid().ToString("N"));
    readonly string dataFile;

    public ChatFixture()
    {
        Directory.CreateDirectory(folder);
        var certificates = new ChatServer.Certificates();
        TrustForThisProcess(certificates);

        dataFile = Path.Combine(folder, "game.json");
        JsonData settings = JsonMapper.ToObject(Resources.Load<TextAsset>("BackendSettings").text);
        ClientAppId = settings["clientAppId"].ToString();
        Game = new BackendServer.Server(FreePort(), dataFile, ClientAppId, settings["signatureKey"].ToString());
        Game.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", Game.Url);
        Backend.Initialize(null);

        Chat = new ChatServer.Server(0, certificates.ServerCertificate, NickNameOf);
        Chat.Start();
        ProbeHandshake();
    }

    /// <summary>
    /// Mono's TLS stack (btls) reads a user's trusted roots from $XDG_CONFIG_HOME/.mono/new-certs/Trust and
    /// keeps that path from the process's first handshake on. So the CA goes into a folder of this run,
    /// XDG_CONFIG_HOME names it until the first handshake (ProbeHandshake) has been made, and is then put back.
    /// Nothing outside this run's folder changes.
    /// </summary>
    void TrustForThisProcess(ChatServer.Certificates certificates)
    {
        certificates.WriteMonoTrustedRoot(folder);
        previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
    }

    string previousConfigHome;

    /// <summary>A handshake made as the SDK's chat client makes it: TLS 1.0, host name checked, no policy error allowed.</summary>
    void ProbeHandshake()
    {
        try
        {
            using (var tcp = new TcpClient("127.0.0.1", Chat.Port))
            using (var ssl = new SslStream(tcp.GetStream(), false, (s, c, chain, errors) => errors == SslPolicyErrors.None))
            {
                ssl.AuthenticateAsClient(ChatServer.Certificates.HostName, null, SslProtocols.Tls, false);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfigHome);
        }
    }

    /// <summary>The game server's accounts, read from its data file: the nickname of the token's account, null for an unknown token.</summary>
    string NickNameOf(string accessToken)
    {
        JsonData data = JsonMapper.ToObject(File.ReadAllText(dataFile));
        if (!data.ContainsKey("tokens") || !data["tokens"].ContainsKey(accessToken))
        {
            return null;
        }
        JsonData account = data["accounts"][data["tokens"][accessToken]["gamer"].ToString()];
        return account["nickname"] == null ? "" : account["nickname"].ToString();
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        Chat.Stop();
        Game.Stop();
        Directory.Delete(folder, true);
    }
}
