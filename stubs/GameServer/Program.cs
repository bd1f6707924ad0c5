// The game server stand-in's start: `dotnet run --project stubs/GameServer -- --port 9002 [--telepathy-port 9003]
// [--dns-port 5353] [--dns-name NAME=ADDRESS ...] [--flag KEY=VALUE ...] [--pin] [--logo FILE] [--banner FILE] [--referrer ID]
// [--cjp N] [--gift-every N] [--turbo]`; runs until stopped, reading commands from the console (GameServer.Command). See GameServer.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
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
            Console.WriteLine($"Game server on 127.0.0.1:{server.Port} (native TCP and WebSocket), Telepathy on {server.TelepathyPort}");
            if (CommandLineArgs.GetFlagInt("dns-port") > 0)
            {
                var names = Values(args, "--dns-name").Select(v => v.Split('=', 2)).ToDictionary(v => v[0], v => v[1]);
                var dns = new DnsStandIn(CommandLineArgs.GetFlagInt("dns-port"), names);
                Console.WriteLine($"DNS on 127.0.0.1:{dns.Port}");
            }
            foreach (var flag in Values(args, "--flag").Select(v => v.Split('=', 2)))
            {
                server.Flags[flag[0]] = flag.Length > 1 ? flag[1] : "";
            }
            server.PinMode = CommandLineArgs.GetFlagBool("pin");
            server.LogoUrl = Serve("logo");
            server.BannerUrl = Serve("banner");
            server.Referrer = (ulong)CommandLineArgs.GetFlagInt("referrer");
            server.CommunityJackpotEvery = CommandLineArgs.GetFlagInt("cjp");
            server.GiftEvery = CommandLineArgs.GetFlagInt("gift-every");
            server.Turbo = CommandLineArgs.GetFlagBool("turbo");
            new Thread(() =>
            {
                for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
                {
                    server.Command(line);
                }
            }) {IsBackground = true}.Start();
            EngineHost.RunRealTime(null);
        }

        // The URL of the file that the flag names, served with its folder on a free port ("" without the flag).
        private static string Serve(string flag)
        {
            if (!CommandLineArgs.GetFlagBool(flag))
            {
                return "";
            }
            var file = Path.GetFullPath(CommandLineArgs.GetFlagString(flag));
            var url = new Servers.LocalHttpServer(Path.GetDirectoryName(file)).Url + "/" + Path.GetFileName(file);
            Console.WriteLine($"{flag} at {url}");
            return url;
        }

        // Each value of a flag that may be given more than once ("--flag a=1 --flag b=2").
        private static IEnumerable<string> Values(string[] args, string flag) =>
            args.Select((a, i) => a == flag && i + 1 < args.Length ? args[i + 1] : null).Where(v => v != null);
    }
}
