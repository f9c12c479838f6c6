using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;

/// <summary>
/// The chat stand-in for the chat tests, beside the collection's game-server stand-in (ServerFixture), whose
/// accounts it checks tokens against. Its certificate comes from a CA made for this run, which Mono trusts in
/// this test process only. The game server is told where the chat server is, as its lobby hands that out.
/// </summary>
public class ChatFixture : IDisposable
{
    public readonly ChatServer.Server Chat;
    readonly string folder = Path.Combine(Path.GetTempPath(), "chat-run-" + Guid.NewGuid().ToString("N"));

    public ChatFixture()
    {
        Directory.CreateDirectory(folder);
        var certificates = new ChatServer.Certificates();
        Chat = new ChatServer.Server(0, certificates.ServerCertificate, ServerFixture.Current.Server.NicknameOf);
        Chat.Start();
        ServerFixture.Current.Server.Define("chat", "address", new LitJson.JsonData("127.0.0.1"));
        ServerFixture.Current.Server.Define("chat", "port", new LitJson.JsonData(Chat.Port));
        TrustForThisProcess(certificates);
    }

    /// <summary>
    /// Mono's TLS stack (btls) reads a user's trusted roots from $XDG_CONFIG_HOME/.mono/new-certs/Trust and keeps
    /// that path from the process's first handshake on. So the CA goes into this run's folder, XDG_CONFIG_HOME
    /// names that folder for the first handshake (one made as the SDK's chat client makes it: TLS 1.0, host name
    /// checked, no policy error allowed), and is then put back. Nothing outside this run's folder changes.
    /// </summary>
    void TrustForThisProcess(ChatServer.Certificates certificates)
    {
        certificates.WriteMonoTrustedRoot(folder);
        string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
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
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }
    }

    public void Dispose()
    {
        Chat.Stop();
        Directory.Delete(folder, true);
    }
}
