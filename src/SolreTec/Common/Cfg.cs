using System.Collections.Generic;
using System.IO;
using SolreTec.Common.Internal.Client;
using UnityEngine;

namespace SolreTec.Common
{
    public static class Cfg
    {
        public class GameConfig
        {
            public EGameType GameType = EGameType.Rocket;
            public string Transport = "native"; // the game server connection: native (TCP), websocket or telepathy
        }

        public static bool TestMode { get; set; }
        public static bool ForceDebugDisable { get; set; }
        public static UrlType CurrentUrlType { get; set; }
        public static GameConfig GameCfg { get; set; } = new();
        public static Dictionary<UrlType, List<ServerDataConnection>> AvailableConnections { get; set; } = new();
        public static string PathInfoFolder => Path.Combine(Application.persistentDataPath, "info");

        public static string GetCorrectVersion() => Application.version;
    }
}
