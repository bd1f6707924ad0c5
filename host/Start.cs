// The start: does the Unity player's part. It registers one builder per scene (host/Scenes), passes the command
// line to the program as Unity would, loads the first scene and runs the frame loop in real time until quit.
// Host-only flags (values that the scenes and prefabs would hold): --frames N stops after N frames; --wifi starts
// in the Wi-Fi scene; --wifi_agent starts the Wi-Fi agent stand-in on 127.0.0.1:8081
// (--wired: with its cable plugged in); --bots starts the
// load-test harness's scene; --game and --transport are the build's game and transport (Cfg.GameCfg).
using System;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using org.ElvoMex.Tools;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    public static class Start
    {
        public static int Main(string[] args)
        {
            var console = new ConsoleAppender { Layout = new PatternLayout("%-5level %logger - %message%newline") };
            console.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Start).Assembly), console);
            using var wifiAgent = Flag(args, "--wifi_agent") ? new Servers.WifiAgent(Scenes.AgentNetworks, Flag(args, "--wired"), 8081) : null;
            Boot(args);
            EngineHost.StartConsoleInput();
            var frames = FlagInt(args, "--frames");
            EngineHost.RunRealTime(frames > 0 ? () => Time.frameCount >= frames : null);
            return 0;
        }

        // Registers the scenes and loads the first one; the caller steps the frames.
        public static void Boot(string[] args)
        {
            CommandLineArgs.SetArgs(args);
            // The build's game (Cfg.GameCfg, baked into a Unity build): --game Football is the football build.
            if (Enum.TryParse(FlagValue(args, "--game"), true, out SolreTec.EGameType type))
            {
                SolreTec.Common.Cfg.GameCfg.GameType = type;
            }
            // The build's transport to the game server (Cfg.GameCfg.Transport): --transport native|websocket|telepathy.
            var transport = FlagValue(args, "--transport");
            if (transport != null)
            {
                SolreTec.Common.Cfg.GameCfg.Transport = transport;
            }
            Scenes.Args = args;
            Scenes.RegisterAll();
            SceneManager.LoadScene(Flag(args, "--bots") ? Scenes.TestBots : Flag(args, "--wifi") ? Scenes.NetConnector : Scenes.First);
        }

        // The value after a flag (--flag value), null without it.
        public static string FlagValue(string[] args, string flag)
        {
            var i = Array.IndexOf(args, flag);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }

        public static int FlagInt(string[] args, string flag) => int.TryParse(FlagValue(args, flag), out var value) ? value : 0;

        public static bool Flag(string[] args, string flag) => args.Contains(flag);
    }
}
