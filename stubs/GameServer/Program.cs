// The game server stand-in's start: `dotnet run --project stubs/GameServer -- --port 9002 [--telepathy-port 9003]
// [--dns-port 5353] [--gift-every N]`; runs until stopped (see GameServer.cs).
using System;
using log4net.Config;
using org.ElvoMex.Tools;
using UnityEngine;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Program).Assembly));
            CommandLineArgs.SetArgs(args);
            var port = CommandLineArgs.GetFlagInt("port");
            var server = new GameServer(port > 0 ? port : 9002, CommandLineArgs.GetFlagInt("telepathy-port"));
            server.GiftEvery = CommandLineArgs.GetFlagInt("gift-every");
            Console.WriteLine($"Game server on 127.0.0.1:{server.Port} (native TCP and WebSocket), Telepathy on {server.TelepathyPort}");
            if (CommandLineArgs.GetFlagInt("dns-port") > 0)
            {
                var dns = new DnsStandIn(CommandLineArgs.GetFlagInt("dns-port"));
                Console.WriteLine($"DNS on 127.0.0.1:{dns.Port}");
            }
            EngineHost.RunRealTime(null);
        }
    }
}
