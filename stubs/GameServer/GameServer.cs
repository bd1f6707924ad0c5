// Stand-in for the game server (not available here): a small server on 127.0.0.1 that speaks the client's framing
// of each transport - a 4-byte little-endian length before each message (NativeTcpTransport), the same inside
// each binary WebSocket message (WebsocketTransport; a connection that starts with "GET " is a WebSocket), and a
// 4-byte big-endian length (Telepathy, on its own port) - and answers PClientRequest with PClientResponse by
// running rounds with the project's own LocalServerRocket, one game per device token (its places, balances, bets,
// events and pushes; made on the token's first request). The envelope is the stand-in's own: the trx is echoed,
// pings are echoed, a Connection request succeeds and subscribes the connection to its token's pushes (unless another
// live connection holds its token: duplicate connection), each token gets a device id. gzip-compressed requests
// (ClientRequester) are unpacked. Work runs on the engine's frame loop. Options (Program.cs), for every game: the
// client flags, logo and banner video URLs and HomePlay referrer that the game info carries; PINs for tokens not
// registered yet (registered when the PIN is typed on the console); every Nth round's community jackpot; the turbo
// phase. Console commands: see Command. Round parts of each answer and push: every GiftEvery rounds (0: never) a gift
// ball to a seat that bet in that round, listed in `gifts` until the next gift round; the turbo state; to a football
// client (its requests' auth), the flight's freestyle window.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Internal;
using RocketGame;
using UnityEngine;
using ZalmeNo.Internal.Proto.Cylarel;

namespace GameServer
{
    public class GameServer : IDisposable
    {
        private readonly ConcurrentQueue<Action> _work = new ConcurrentQueue<Action>();
        private readonly List<Connection> _connections = new List<Connection>();
        private readonly Dictionary<ByteString, ulong> _devices = new Dictionary<ByteString, ulong>();
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly Dictionary<ByteString, LocalServerRocket> _games = new Dictionary<ByteString, LocalServerRocket>();
        private readonly Dictionary<ByteString, string> _pins = new Dictionary<ByteString, string>();
        private readonly HashSet<ByteString> _registered = new HashSet<ByteString>();
        private readonly Dictionary<ByteString, (ulong Round, uint Place)> _gifts = new Dictionary<ByteString, (ulong, uint)>();

        // The client flags (PClientFlag) sent with the game info; changed from the console while running.
        public readonly Dictionary<string, string> Flags = new Dictionary<string, string>();
        // Give each token not registered yet a PIN of the server's making.
        public bool PinMode;
        public string LogoUrl = "";
        public string BannerUrl = "";
        public ulong Referrer;
        // After the crash of every Nth round: the community jackpot of the round's losing bets (0: never).
        public int CommunityJackpotEvery;
        // The turbo phase: in a flight where no seat holds a live bet, the state is turbo with the crash's kf and time.
        public bool Turbo;

        public int Port { get; }
        public int TelepathyPort { get; }
        public int GiftEvery { get; set; }

        // Listens on host (127.0.0.1 unless given) at port (0 = free port) and telepathyPort; call on the engine's thread.
        public GameServer(int port = 0, int telepathyPort = 0, string host = "127.0.0.1")
        {
            Port = Listen(host, port, false);
            TelepathyPort = Listen(host, telepathyPort, true);

            Settings.GlobalModel.Set("LocalServerEnable", true);
            var go = new GameObject("GameServer");
            go.AddComponent<ServerLoop>().Server = this;
            UnityEngine.Object.DontDestroyOnLoad(go);
        }

        // The game of a device token (its places, balances, bets, events and pushes), made on the token's first request.
        public LocalServerRocket Game(ByteString token)
        {
            if (!_games.TryGetValue(token, out var game))
            {
                _games[token] = game = new GameObject("LocalServerRocket").AddComponent<LocalServerRocket>();
                SetTimeFromStart(game);
                UnityEngine.Object.DontDestroyOnLoad(game.gameObject);
                var crashKf = 0UL;
                game.OnReceiveEvent += r => crashKf = EndTurbo(game, r, crashKf);
                game.OnReceiveEvent += r => Push(token, r);
                game.OnReceiveEvent += r => SendCommunityJackpot(token, r);
            }
            return game;
        }

        // The flight starts when the play phase does (LocalServerRocket's default, 50 s earlier, would end it at once).
        public static void SetTimeFromStart(LocalServerRocket rocket) =>
            typeof(LocalServerRocket).GetField("_timeFromStart", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(rocket, 0UL);

        public void Dispose()
        {
            _listeners.ForEach(l => l.Stop());
            lock (_connections)
            {
                _connections.ForEach(c => c.Close());
            }
        }

        // Drops every connection (as a server restart would).
        public void DropConnections()
        {
            lock (_connections)
            {
                _connections.ForEach(c => c.Close());
            }
        }

        internal void RunWork()
        {
            // A game runs while the server does, whatever LocalServerEnable its Start read (a test's client shares the
            // engine, with its own global model where it is off).
            foreach (var game in _games.Values)
            {
                game.gameObject.SetActive(true);
            }
            while (_work.TryDequeue(out var action))
            {
                action();
            }
        }

        private int Listen(string host, int port, bool telepathy)
        {
            var listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            _listeners.Add(listener);
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var connection = new Connection(this, listener.AcceptTcpClient(), telepathy);
                        lock (_connections)
                        {
                            _connections.Add(connection);
                        }
                        new Thread(connection.Run) {IsBackground = true}.Start();
                    }
                }
                catch (Exception)
                {
                }
            }) {IsBackground = true}.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Receive(Connection connection, byte[] data)
        {
            var request = PClientRequest.Parser.ParseFrom(ClientRequester<PClientRequest, PClientResponse>.IsCompressed(data)
                ? ClientRequester<PClientRequest, PClientResponse>.Decompress(data)
                : data);
            _work.Enqueue(() => connection.Send(Handle(connection, request)));
        }

        private PClientResponse Handle(Connection connection, PClientRequest request)
        {
            PClientResponse response;
            try
            {
                response = request.Pilot != null || request.PlayersCount != null || request.Otp != null
                    ? Game(request.Token).RequestHandle(request)
                    : new PClientResponse {Status = PStatus.Ok};
            }
            catch (GameTcpException<PPilotStatus> e)
            {
                response = new PClientResponse
                {
                    Status = PStatus.Ok,
                    Pilot = new PPilotGameResponse {Status = e.Status, StatusDescription = e.Message}
                };
            }

            response.Trx = request.Trx;
            response.Token = request.Token;
            response.Module = request.Module;
            response.Ping = request.Ping;
            if (response.Pilot != null && request.Pilot?.Ping != null)
            {
                response.Pilot.Ping = request.Pilot.Ping;
            }
            if (!_devices.TryGetValue(request.Token, out var deviceId))
            {
                _devices[request.Token] = deviceId = (ulong)_devices.Count + 100;
            }
            response.DeviceId = deviceId;
            ApplyOptions(request, response);
            connection.Football = request.Auth?.ClientId == PClient.Football;
            if (request.Connection != null)
            {
                var result = ConnectionResult(connection, request.Token);
                connection.Subscribed = result == PResult.Success && request.Connection.Type == PRequestType.Subscribe;
                response.Connection = new PConnection {Type = request.Connection.Type, Result = result};
                response.Connection.Modules.AddRange(request.Connection.Modules);
            }
            if (request.Names != null)
            {
                response.Names = new PDeviceNames();
                foreach (var id in request.Names.DeviceIds)
                {
                    response.Names.DeviceIds.Add(new PDeviceId {DeviceId = id.DeviceId, ClientId = id.ClientId, Name = "Player " + id.DeviceId});
                }
            }
            return AddRoundParts(connection, request.Token, response);
        }

        // The round parts of an answer or push of the token's game.
        private PClientResponse AddRoundParts(Connection connection, ByteString token, PClientResponse response)
        {
            var game = Game(token);
            var gift = _gifts.GetValueOrDefault(token);
            if (GiftEvery > 0 && game.State == PEventGameState.Win && game.Id % (ulong)GiftEvery == 0 && gift.Round != game.Id)
            {
                var places = game.Bets.LoadAllData().Values.Select(b => b.Place).Distinct().OrderBy(p => p).ToList();
                _gifts[token] = gift = (game.Id, places.Count > 0 ? places[(int)(game.Id / (ulong)GiftEvery % (ulong)places.Count)] : 0);
            }
            if (GiftEvery > 0)
            {
                response.Gifts = new PGifts();
                if (gift.Place > 0)
                {
                    response.Gifts.Gifts.Add(new PGift {PlaceId = gift.Place});
                }
            }
            if (response.Pilot?.State?.GameState == PEventGameState.Play && IsTurbo(game))
            {
                response.Pilot.State.IsTurbo = true;
                response.Pilot.State.Value = Kf(game, game.EndTime);
            }

            // The window: 3 s of the flight, from 3, 5, 7 or 9 s (by round); a crash within it ends the trick.
            if (connection.Football && response.Pilot?.State?.GameState == PEventGameState.Play)
            {
                var start = game.StartTime + 3000 + (long)(game.Id % 4) * 2000;
                response.Football = new PFootballGameResponse
                {
                    State = new PFootballState
                    {
                        Freestyle = new PFootballFreestyle {StartTime = start, EndTime = start + 3000, CurrentTime = game.CurrentTime, FinalKf = Kf(game, start + 3000)}
                    }
                };
            }
            return response;
        }

        // The turbo phase's rule: no seat of the game holds a live bet (none placed, or all taken).
        private bool IsTurbo(LocalServerRocket game) => Turbo && game.Bets.LoadAllData().Values.All(b => b.Win > 0);

        // Keeps the kf of the flight's end (at EndTime, as the turbo state names it) from each flight push; at the crash of
        // a turbo flight that kf is the crash's (LocalServerRocket crashes at its first 0.2 s tick past EndTime, a little higher).
        private ulong EndTurbo(LocalServerRocket game, PClientResponse response, ulong crashKf)
        {
            if (game.State == PEventGameState.Play)
            {
                return Kf(game, game.EndTime);
            }
            if (IsTurbo(game))
            {
                game.Value = response.Pilot.State.Value = crashKf;
                game.History[0] = response.Pilot.History[0] = (long)crashKf;
            }
            return 0;
        }

        // The game's kf at a time of its flight (LocalServerRocket.CalcKf).
        private static ulong Kf(LocalServerRocket game, long time) =>
            (ulong)typeof(LocalServerRocket).GetMethod("CalcKf", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(game, new object[] {time});

        // A Connection request fails while another live connection holds the same token; else the connection holds it.
        private PResult ConnectionResult(Connection connection, ByteString token)
        {
            lock (_connections)
            {
                if (_connections.Exists(c => c != connection && !c.Closed && token.Equals(c.Token)))
                {
                    return PResult.DuplicateConnection;
                }
                connection.Token = token;
                return PResult.Success;
            }
        }

        // The options' part of an answer: flags, logo and referrer in the game info, the PIN of a token not registered.
        private void ApplyOptions(PClientRequest request, PClientResponse response)
        {
            if (response.Pilot?.Info != null)
            {
                response.Pilot.Info.Flags.AddRange(Flags.Select(f => new PClientFlag {Key = f.Key, Value = f.Value}));
                response.Pilot.Info.LogoUrl = LogoUrl;
                response.Pilot.Info.BannerUrl = BannerUrl;
                response.Pilot.Info.Referrer = Referrer;
            }
            if (PinMode && !_registered.Contains(request.Token))
            {
                if (!_pins.TryGetValue(request.Token, out var pin))
                {
                    do
                    {
                        pin = System.Random.Shared.Next(1000, 10000).ToString();
                    } while (_pins.ContainsValue(pin));
                    _pins[request.Token] = pin;
                    Console.WriteLine($"Device {response.DeviceId}: PIN {pin}");
                }
                response.Device ??= new PDevice();
                response.Device.Pin = new PDevicePin {DeviceId = response.DeviceId, Pin = pin};
            }
        }

        // After a crash (every Nth round), by LocalServerRocket.SpawnCjp's rule (which needs the cabinet's own token and
        // sends nothing): each losing bet of the token's game wins bet x 100, credited to its place and sent as the
        // community jackpot with the token.
        private void SendCommunityJackpot(ByteString token, PClientResponse response)
        {
            var state = response.Pilot?.State;
            if (CommunityJackpotEvery <= 0 || state?.GameState != PEventGameState.Win || state.Id % (ulong)CommunityJackpotEvery != 0)
            {
                return;
            }
            var game = Game(token);
            var jackpots = new PGameEventCommunityJackpots();
            foreach (var bet in game.Bets.LoadAllData().Values.Where(b => b.Win == 0))
            {
                jackpots.Jackpots.Add(new PEventCommunityJackpot
                {
                    Token = token, Place = bet.Place, Amount = (long)bet.Bet * 100, DeviceId = _devices.GetValueOrDefault(token)
                });
                game.Balances.ChangeBalance(bet.Place, (long)bet.Bet * 100);
            }
            if (jackpots.Jackpots.Count == 0)
            {
                return;
            }
            jackpots.TotalWin = jackpots.Jackpots.Sum(j => j.Amount);
            Push(token, new PClientResponse {Status = PStatus.Ok, Event = new PGameEvent {CommunityJackpots = jackpots}});
        }

        // A console line, run on the frame loop: "flag KEY=VALUE" sets a client flag, "unflag KEY" drops it, "restart"
        // sends the restart event, a device's PIN registers its token.
        public void Command(string line)
        {
            _work.Enqueue(() =>
            {
                var words = line.Trim().Split(' ', 2);
                var pair = words.Length > 1 ? words[1].Split('=', 2) : words;
                if (words[0] == "flag" && pair.Length == 2)
                {
                    Flags[pair[0]] = pair[1];
                }
                else if (words[0] == "unflag" && words.Length > 1)
                {
                    Flags.Remove(words[1]);
                }
                else if (words[0] == "restart")
                {
                    Push(null, new PClientResponse {Status = PStatus.Ok, Event = new PGameEvent {Restart = new PGameEventRestart()}});
                }
                else if (_pins.ContainsValue(words[0]))
                {
                    var token = _pins.First(p => p.Value == words[0]).Key;
                    _pins.Remove(token);
                    _registered.Add(token);
                }
                else
                {
                    Console.WriteLine("Commands: flag KEY=VALUE, unflag KEY, restart, or a device's PIN");
                    return;
                }
                Console.WriteLine($"Done: {line.Trim()}; flags: {string.Join(", ", Flags.Select(f => f.Key + "=" + f.Value))}");
            });
        }

        // To the subscribed connections of the token (null: of every token).
        private void Push(ByteString token, PClientResponse response)
        {
            lock (_connections)
            {
                _connections.RemoveAll(c => c.Closed);
                foreach (var connection in _connections)
                {
                    if (connection.Subscribed && (token == null || token.Equals(connection.Token)))
                    {
                        connection.Send(AddRoundParts(connection, connection.Token, response.Clone()));
                    }
                }
            }
        }

        private class Connection
        {
            private readonly GameServer _server;
            private readonly TcpClient _client;
            private readonly bool _telepathy;
            private readonly object _sendLock = new object();
            private Stream _stream;
            private WebSocket _webSocket;

            public bool Subscribed;
            public bool Football;
            public bool Closed;
            public ByteString Token;

            public Connection(GameServer server, TcpClient client, bool telepathy)
            {
                _server = server;
                _client = client;
                _telepathy = telepathy;
                _client.NoDelay = true;
                _stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    var header = new byte[4];
                    _stream.ReadExactly(header, 0, 4);
                    if (!_telepathy && Encoding.ASCII.GetString(header) == "GET ")
                    {
                        RunWebSocket();
                        return;
                    }
                    while (true)
                    {
                        var size = _telepathy
                            ? (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]
                            : BitConverter.ToInt32(header, 0);
                        var data = new byte[size];
                        _stream.ReadExactly(data, 0, size);
                        _server.Receive(this, data);
                        _stream.ReadExactly(header, 0, 4);
                    }
                }
                catch (Exception)
                {
                    Close();
                }
            }

            public void Send(PClientResponse response)
            {
                var data = response.ToByteArray();
                var frame = new byte[4 + data.Length];
                var header = _telepathy
                    ? new[] {(byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length}
                    : BitConverter.GetBytes(data.Length);
                Buffer.BlockCopy(header, 0, frame, 0, 4);
                Buffer.BlockCopy(data, 0, frame, 4, data.Length);
                try
                {
                    lock (_sendLock)
                    {
                        if (_webSocket != null)
                        {
                            _webSocket.SendAsync(frame, WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
                        }
                        else
                        {
                            _stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    Close();
                }
            }

            public void Close()
            {
                Closed = true;
                _client.Close();
            }

            // The HTTP upgrade (RFC 6455), then one request per binary message after its 4-byte header.
            private void RunWebSocket()
            {
                var head = new StringBuilder("GET ");
                while (!head.ToString().EndsWith("\r\n\r\n"))
                {
                    head.Append((char)_stream.ReadByte());
                }
                var key = "";
                foreach (var line in head.ToString().Split("\r\n"))
                {
                    if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))
                    {
                        key = line.Substring(18).Trim();
                    }
                }
                var accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                var reply = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                                                    $"Sec-WebSocket-Accept: {accept}\r\n\r\n");
                _stream.Write(reply, 0, reply.Length);
                _webSocket = WebSocket.CreateFromStream(_stream, new WebSocketCreationOptions {IsServer = true});

                var buffer = new byte[65536];
                var message = new MemoryStream();
                while (true)
                {
                    var result = _webSocket.ReceiveAsync(buffer, CancellationToken.None).Result;
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        throw new IOException("closed");
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        var bytes = message.ToArray();
                        message.SetLength(0);
                        _server.Receive(this, bytes[4..]);
                    }
                }
            }
        }
    }

    // Runs the server's work on the frame loop (where LocalServerRocket plays its rounds).
    public class ServerLoop : MonoBehaviour
    {
        public GameServer Server;

        private void Update()
        {
            Server?.RunWork();
        }
    }
}
