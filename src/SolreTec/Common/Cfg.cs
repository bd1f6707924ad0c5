/*
 * Static client settings: test flags, the chosen game config, the current URL type, the server
 * list per URL type read from a text file, and paths taken from the Unity application.
 */
using System;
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
        /// <summary>
        /// Filled once by the static initializer, so an edit to servers.txt counts only after
        /// LoadConnections runs again and its result is assigned here.
        /// </summary>
        public static Dictionary<UrlType, List<ServerDataConnection>> AvailableConnections { get; set; } = LoadConnections();
        public static string PathInfoFolder => Path.Combine(Application.persistentDataPath, "info");

        public static string GetCorrectVersion() => Application.version;

        // The build's server list (servers.txt beside the program: LIST=NAME:PORT lines, '#' comments).
        public static Dictionary<UrlType, List<ServerDataConnection>> LoadConnections()
        {
            var connections = new Dictionary<UrlType, List<ServerDataConnection>>();
            var file = Path.Combine(AppContext.BaseDirectory, "servers.txt");
            // A missing file gives an empty dictionary.
            foreach (var line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                var i = line.IndexOf('=');
                var j = line.LastIndexOf(':');
                // A line needs '=' after at least one character and ':' after the '='. Lines
                // starting with '#' are skipped, and the text before '=' must parse as a UrlType.
                // For a line "X=host:9000", with X a UrlType name, the host is "host" and the port
                // is 9000.
                if (i > 0 && j > i && !line.StartsWith("#") && Enum.TryParse(line.Substring(0, i).Trim(), out UrlType type))
                {
                    connections.TryAdd(type, new List<ServerDataConnection>());
                    connections[type].Add(new ServerDataConnection(line.Substring(i + 1, j - i - 1).Trim(), "https://{0}:8080", int.Parse(line.Substring(j + 1))));
                }
            }

            return connections;
        }
    }
}
