using System;
using System.IO;
using SolreTec.TestBots;
using TMPro;

namespace Host
{
    public static partial class Scenes
    {
        public const string TestBots = "TestBots";

        // The load-test harness (its own scene, started with --bots): bot devices against the server that
        // TestCfg's settings name, with its statistics on the five texts.
        private static void BuildTestBots()
        {
            // The build ships a sample of two device tokens (host/TestBots/devices) for a first run.
            var devices = Path.Combine(TestCfg.Path, "devices");
            if (!Directory.Exists(devices))
            {
                Directory.CreateDirectory(devices);
                foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "TestBots", "devices")))
                {
                    File.Copy(file, Path.Combine(devices, Path.GetFileName(file)));
                }
            }

            var main = Add<RocketTestBotMain>("TestBotMain");
            foreach (var field in new[] {"_mainData", "_playerStats", "_playerStates", "_gameResultStats", "_problemBets"})
            {
                Set(main, field, Add<TextMeshProUGUI>(field.Substring(1), main.transform));
            }
        }
    }
}
