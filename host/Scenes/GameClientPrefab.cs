// The game client as its prefab ("GameClientRegister") holds it: GameClient (kept across scenes) and, under it, the
// demo server LocalServerRocket (active only in demo mode). Host flags for the values the prefab would hold:
// --demo sets GameClient's _enableDebugLogicServer; --dns host:port points IpResolveGetter's resolver (this machine
// without it: no run asks the code's 8.8.8.8).
using RocketGame;
using SolreTec.Common.Internal.Client;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public static GameObject AddGameClient(Transform parent = null)
        {
            var hostPort = (Start.FlagValue(Args, "--dns") ?? "127.0.0.1").Split(':');
            IpResolveGetter.DnsServer = hostPort[0];
            IpResolveGetter.DnsPort = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 53;

            var go = Obj("GameClient", parent);
            Set(go.AddComponent<GameClient>(), "_enableDebugLogicServer", Start.Flag(Args, "--demo"));
            // The flight starts with the play phase (the field's default, 50 s earlier, would end every flight at once).
            Set(Add<LocalServerRocket>("LocalServerRocket", go.transform), "_timeFromStart", 0UL);
            return go;
        }
    }
}
