using org.ElvoMex.Tools.Internal;
using UnityEngine;

namespace SolreTec.TestBots
{
    // The load-test settings: <Path>/settings.yaml (written with the defaults when it is missing).
    // <Path>/devices holds the device tokens; results go to PathResult.
    public static class TestCfg
    {
        public static string Path = System.IO.Path.Combine(Application.persistentDataPath, "TestBots");
        /// <summary>
        /// PathResult has no default; FastLogger's default log path combines it, so it must be set
        /// before a logger is created without a path.
        /// </summary>
        public static string PathResult;
        public static TestSettings Settings = new TestSettings();

        private static string SettingsFile => System.IO.Path.Combine(Path, "settings.yaml");

        public static void LoadSettings()
        {
            // When DataSaver returns null, the defaults take over and are written out, so the next
            // load finds the file.
            Settings = DataSaver.Load<TestSettings>(SettingsFile, false);
            if (Settings == null)
            {
                Settings = new TestSettings();
                SaveSettings();
            }
        }

        public static void SaveSettings()
        {
            DataSaver.Save(Settings, SettingsFile, false);
        }
    }

    public class TestSettings
    {
        public string Host { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 9002;
        public int SkipDevices { get; set; }
        public int MaxDevices { get; set; } = 100;
        public int PlayersOnDevice { get; set; } = 1;
        public float TimeDelayInitBots { get; set; } = 0.5f;
        public float CancelChance { get; set; } = 0.1f;
        public float TakeKfMax { get; set; } = 3f;
        public bool FileDebug { get; set; }

        /// <summary>
        /// A multi-line summary of the main settings; CancelChance prints as a whole percentage,
        /// e.g. 0.1 as 10 percent.
        /// </summary>
        public string ToMainString()
        {
            return $"Server:{Host}:{Port}\nPlayers on device:{PlayersOnDevice}\nInit delay:{TimeDelayInitBots}s"
                   + $"\nCancel:{CancelChance:P0} Take up to x{TakeKfMax}\nFile debug:{FileDebug}";
        }
    }

    public class TestDeviceInfo
    {
        public int AccountId;
        public string Token;
    }
}
