// Stand-in for the cabinet's local network agent (the device service that WiFiApiClient calls at
// http://127.0.0.1:8081/api/v1): it keeps its own list of networks (name, signal, password) and its connection
// state; a wired link counts as connected.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace Servers
{
    public class WifiAgent : LocalHttpServer
    {
        public class Network
        {
            public string SSID;
            public int SignalStrength;
            public string Security;
            public string BSSID;
            public string Password;
        }

        private static readonly JsonSerializerOptions _json = new JsonSerializerOptions { IncludeFields = true };
        private readonly List<Network> _networks;
        private readonly object _lock = new object();

        public WifiAgent(IEnumerable<Network> networks, bool wired = false, int port = 0) : base(".", port)
        {
            _networks = networks.ToList();
            Wired = wired;
        }

        public bool Wired { get; }
        public string ConnectedSsid { get; private set; }

        protected override (int, byte[]) Handle(string method, string path, string body)
        {
            lock (_lock)
            {
                switch (path.Replace("/api/v1", ""))
                {
                    case "/wifi/scan":
                        return Ok(_networks.Select(n => new { n.SSID, n.SignalStrength, n.Security, n.BSSID, Connected = n.SSID == ConnectedSsid }));
                    case "/wifi/connect":
                        var req = JsonSerializer.Deserialize<Dictionary<string, string>>(body ?? "{}");
                        req.TryGetValue("ssid", out var ssid);
                        req.TryGetValue("password", out var password);
                        var net = _networks.FirstOrDefault(n => n.SSID == ssid);
                        if (net == null || (net.Password ?? "") != (password ?? ""))
                        {
                            return (400, Json(new { status = "error", message = net == null ? "unknown network" : "wrong password" }));
                        }
                        ConnectedSsid = ssid;
                        return Ok(new { status = "ok", message = "connected to " + ssid });
                    case "/wifi/disconnect":
                        ConnectedSsid = null;
                        return Ok(new { status = "ok", message = "disconnected" });
                    case "/wifi/":
                        var cur = _networks.FirstOrDefault(n => n.SSID == ConnectedSsid);
                        return Ok(new { ssid = cur?.SSID, signalStrength = cur?.SignalStrength ?? 0, ipAddress = cur == null ? null : "127.0.0.1", macAddress = cur?.BSSID });
                    case "/check":
                        bool up = Wired || ConnectedSsid != null;
                        return Ok(new { status = up ? "ok" : "disconnected", message = up ? (Wired ? "link" : ConnectedSsid) : "no connection" });
                    case "/ping":
                        return Ok(new { status = "ok", message = "pong" });
                }
                return (404, Json(new { status = "error", message = "not found" }));
            }
        }

        private static (int, byte[]) Ok(object o) => (200, Json(o));

        private static byte[] Json(object o) => Encoding.UTF8.GetBytes(JsonSerializer.Serialize(o, _json));
    }
}
