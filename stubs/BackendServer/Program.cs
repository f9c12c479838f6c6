// Stands in for the game server as a process: BackendServer.exe <port> <dataFile> <settings.json>.
using System;
using System.IO;
using System.Threading;
using LitJson;

namespace BackendServer
{
    public static class Program
    {
        /// <summary>settings.json is the game's settings asset: {"clientAppId": "...", "signatureKey": "..."}.</summary>
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: BackendServer.exe <port> <dataFile> <settings.json>");
                return 2;
            }
            JsonData settings = JsonMapper.ToObject(File.ReadAllText(args[2]));
            Server server = new Server(int.Parse(args[0]), args[1], settings["clientAppId"].ToString(), settings["signatureKey"].ToString());
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("game server stand-in on " + server.Url + ", data in " + Path.GetFullPath(args[1]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
