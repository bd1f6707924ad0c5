/*
 * Runs the game client against an in-process game server over loopback. Pump steps the engine
 * frame by frame until a condition holds or a time bound runs out. StartServer must run first in
 * each test: it resets the engine, points PROGRAM_DATA_DIR at a new folder and installs new
 * models. Some tests drive a bare TransportClient by calling its Update from Pump. Others load the
 * scene's GameClient through LoadGameClient and let its frame loop hand pushes to a recording
 * Handler or to a RocketGameClient that writes into Settings.Model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Internal.Transports;
using org.ElvoMex.Tools.Internal;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.LocalServer;
using SolreTec.RocketGame.InternalRocket;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Net
{
    // The game client against the game server stand-in, over loopback only.
    [Collection("Engine")]
    public class NetTests
    {
        /// <summary>
        /// Records every push it is given. RequestReconnect and RequestPin return null, and
        /// LogResponse returns an empty string.
        /// </summary>
        private class Handler : IGameClientHandler
        {
            /// <summary>
            /// Each entry pairs the response with EngineHost.IsMainThread as read at the moment of
            /// the call; the push test checks that every entry was delivered on the main thread.
            /// </summary>
            public readonly List<(MwResponse response, bool mainThread)> Pushes = new();
            public MiddlewareConverter Converter { get; } = new MiddlewareConverterRocket();
            public void ResponseHandle(MwResponse response) => Pushes.Add((response, EngineHost.IsMainThread));
            public IObservable<MwResponse> RequestReconnect() => null;
            public IObservable<MwResponse> RequestPin() => null;
            public string LogResponse(MwResponse res) => "";
        }

        /// <summary>
        /// Keeps the transport the base class creates, so a test can check its type, and cuts the
        /// request timeout to 300 ms.
        /// </summary>
        private class TransportClient : GameTcpClient
        {
            /// <summary>
            /// Passes null as the first base argument and a factory that returns the given
            /// converter.
            /// </summary>
            public TransportClient(MiddlewareConverter converter) : base(null, () => converter)
            {
            }

            public ATcpTransport Transport { get; private set; }
            /// <summary>
            /// Stores the created transport in Transport and then returns it.
            /// </summary>
            protected override ATcpTransport CreateTransport() => Transport = base.CreateTransport();
            /// <summary>
            /// The timeout test sleeps 400 ms, so the request is past due by the next Update.
            /// </summary>
            protected override double RequestTimeoutMs => 300;
        }

        // Steps frames (with a little real time for the network) until done or the bound runs out.
        // realTime: frames as long as the real time they take (for waits that the network must fill).
        private static bool Pump(Func<bool> done, Action each = null, int ms = 8000, bool realTime = false)
        {
            // One deadline covers the whole wait; ms defaults to 8000.
            var end = DateTime.Now.AddMilliseconds(ms);
            var last = DateTime.Now;
            while (!done())
            {
                // The condition is checked before each step, so a condition that already holds
                // returns true without stepping at all.
                if (DateTime.Now > end)
                {
                    return false;
                }
                // With realTime the delta is the wall time since the previous step, for example
                // about 0.006 s after the 5 ms sleep. Otherwise every step advances 0.05 s of game
                // time, however long it took.
                EngineHost.Step(realTime ? (float)(DateTime.Now - last).TotalSeconds : 0.05f);
                last = DateTime.Now;
                // each runs after the step; the tests use it to Update a TransportClient, since
                // the engine does not drive it.
                each?.Invoke();
                // Gives network threads real time between frames.
                Thread.Sleep(5);
            }
            return true;
        }

        private static GameServer.GameServer StartServer(string host = "127.0.0.1", int port = 0)
        {
            // Runs before settings are touched, so the server's objects land in a fresh engine.
            EngineHost.Reset();
            // The folder name carries a new GUID on each call, so files such as best_server.txt or
            // device.key from an earlier test are not there.
            Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N")));
            Settings.Model = new SimpleModel();
            Settings.GlobalModel = new SimpleModel();
            // Port defaults to 0, which is why the tests read server.Port and server.TelepathyPort
            // instead of the value they passed.
            var server = new GameServer.GameServer(port, 0, host);
            // One step runs while the server's own global model is still in place.
            EngineHost.Step(0.05f);
            // The client's own global model: its LocalServerEnable=false must not reach the server's rounds.
            Settings.GlobalModel = new SimpleModel();
            return server;
        }

        /// <summary>
        /// A fresh trx per call and a fixed three-byte token; the tests compare the response's trx
        /// with this request's trx.
        /// </summary>
        private static MwRequest InfoRequest() => new MwRequest
        {
            Trx = InternalUtils.CreateTrx(),
            Token = ByteString.CopyFrom(1, 2, 3),
            RequestRocket = new MwRocketRequest {RequestGameInfo = true, RequestState = true}
        };

        // The build's transport (Cfg.GameCfg.Transport), as the client picks it, answers a request with its trx.
        [Theory]
        [InlineData("native", typeof(NativeTcpTransport))]
        [InlineData("websocket", typeof(WebsocketTransport))]
        [InlineData("telepathy", typeof(TelepathyTransport))]
        public void TheBuildsTransportAnswersARequestWithItsTrx(string transport, Type type)
        {
            var server = StartServer();
            // Saved so that finally restores the build's value even when an assertion fails.
            var before = Cfg.GameCfg.Transport;
            Cfg.GameCfg.Transport = transport;
            try
            {
                var client = new TransportClient(new MiddlewareConverterRocket());
                // Telepathy connects to its own port on the server; the other transports share
                // server.Port.
                var port = transport == "telepathy" ? server.TelepathyPort : server.Port;
                // Compression is on with a CompressionFromSize of 1.
                client.Init(new TcpConfig {Host = "127.0.0.1", Port = port, Compression = true, CompressionFromSize = 1}, null);
                // Checked right after Init, before any frame has connected the client.
                Assert.IsType(type, client.Transport);
                // The client is not in the scene, so each pumped frame calls its Update.
                Assert.True(Pump(client.IsConnected, () => client.Update(0.05f)));
                var request = InfoRequest();
                MwResponse response = null;
                client.Send(request).Subscribe(r => response = r);
                Assert.True(Pump(() => response != null, () => client.Update(0.05f)));
                Assert.Equal(request.Trx, response.Trx);
                // 100 is one of the bets the server offers in its game info.
                Assert.Contains(100, response.ResponseRocket.GameInfo.AvailableBets);
                client.Dispose();
            }
            finally
            {
                Cfg.GameCfg.Transport = before;
                server.Dispose();
            }
        }

        [Fact]
        public void UnansweredRequestTimesOutAndItsLateAnswerComesAsExpiredPush()
        {
            var server = StartServer();
            var client = new TransportClient(new MiddlewareConverterRocket());
            client.Init(new TcpConfig {Host = "127.0.0.1", Port = server.Port}, null);
            Assert.True(Pump(client.IsConnected, () => client.Update(0.05f)));
            var pushes = new List<MwResponse>();
            client.OnReceiveResponse = pushes.Add;
            Exception error = null;
            // With the server loop disabled the request stays unanswered, while the connection
            // stays open.
            var serverLoop = UnityEngine.Object.FindObjectOfType<GameServer.ServerLoop>();
            serverLoop.enabled = false;

            client.Send(InfoRequest()).Subscribe(_ => { }, e => error = e);
            // 400 ms of real time passes the 300 ms timeout; the next Update hands a
            // TimeoutException to the error callback.
            Thread.Sleep(400);
            client.Update(0.05f);
            EngineHost.Step(0.05f);
            Assert.IsType<TimeoutException>(error);
            // Once re-enabled, the server answers the request the client already gave up on. That
            // answer reaches OnReceiveResponse marked as expired.
            serverLoop.enabled = true;
            Assert.True(Pump(() => pushes.Count > 0));
            Assert.True(pushes[0].IsExpired);
            client.Dispose();
            server.Dispose();
        }

        // The game client of the start's scenes; servers replace the build's list (servers.txt) when given.
        private static GameClient LoadGameClient(Handler handler, string[] args, params (string ip, int port)[] servers)
        {
            // With no servers given, the build's connection list is loaded. Otherwise a Management
            // list built from the given ip and port pairs replaces it, all with the same URL
            // pattern.
            Cfg.AvailableConnections = servers.Length == 0 ? Cfg.LoadConnections() : new Dictionary<UrlType, List<ServerDataConnection>>
            {
                [UrlType.Management] = servers.Select(s => new ServerDataConnection(s.ip, "https://{0}:8080", s.port)).ToList()
            };
            global::Host.Scenes.Args = args;
            // The scene's builder adds the game client; one step then lets it start.
            EngineHost.RegisterScene("LauncherPin", () => global::Host.Scenes.AddGameClient());
            SceneManager.LoadScene("LauncherPin");
            EngineHost.Step(0.05f);
            var client = UnityEngine.Object.FindObjectOfType<GameClient>();
            // Set after the first step, so pushes from then on go to the test's handler.
            client.ClientHandler = handler;
            return client;
        }

        /// <summary>
        /// Sends through the scene's game client, optionally with a module subscription list, and
        /// fails the test if no answer comes within Pump's default 8 s.
        /// </summary>
        private static MwResponse Request(GameClient client, MwRequest request, PModule[] subscribe = null)
        {
            MwResponse response = null;
            client.Request(request, null, subscribe).Subscribe(r => response = r);
            Assert.True(Pump(() => response != null));
            return response;
        }

        [Fact]
        public void GameClientPicksTheLiveServerOfTheBuildsListAndGetsPushesOnTheFrameLoop()
        {
            // The list's two names (port 9002) resolve to two addresses of this machine; only the second one answers.
            var server = StartServer("127.0.0.92", 9002);
            using var dns = new GameServer.DnsStandIn(0, new Dictionary<string, string> {["game1.cabinet.local"] = "127.0.0.91", ["game2.cabinet.local"] = "127.0.0.92"});
            var handler = new Handler();
            var client = LoadGameClient(handler, new[] {"--dns", $"127.0.0.1:{dns.Port}"});

            // Real-time frames, because choosing a server waits on the network.
            Assert.True(Pump(() => client.Connected, null, 8000, true));
            Assert.Contains("game2.cabinet.local", File.ReadAllText(Path.Combine(Cfg.PathInfoFolder, "best_server.txt")));
            // The request subscribes to PGamesPilot; the test then waits for the pushes that
            // follow it.
            var response = Request(client, InfoRequest(), new[] {PModule.PGamesPilot});
            Assert.Equal(PResult.Success, response.Connection.Result);
            Assert.True(Pump(() => handler.Pushes.Count > 0));
            Assert.True(handler.Pushes.TrueForAll(p => p.mainThread));
            Assert.NotNull(handler.Pushes[0].response.ResponseRocket.GameState);
            server.Dispose();
        }

        [Fact]
        public void DroppedConnectionReconnectsAndTheNextRequestSucceeds()
        {
            var server = StartServer();
            var client = LoadGameClient(new Handler(), new string[0], ("127.0.0.1", server.Port));
            Assert.True(Pump(() => client.Connected));
            Request(client, InfoRequest());

            // The transport may reconnect within one frame: its counters tell the drop and the new connection.
            var stats = Settings.Model.Get<TcpStats>("TcpStats");
            // Counts are exact: one drop and a second connect, after the single connection made
            // earlier in this test.
            server.DropConnections();
            Assert.True(Pump(() => stats.TransportDisconnected == 1 && stats.TransportConnected == 2 && client.Connected));
            var response = Request(client, InfoRequest());
            Assert.Contains(100, response.ResponseRocket.GameInfo.AvailableBets);
            server.Dispose();
        }

        [Fact]
        public void DemoBetIsAcceptedInTheBetPhaseAndRefusedOutsideIt()
        {
            // Started and disposed at once only for its engine reset, data folder and models. With
            // --demo, the round runs on a LocalServerRocket inside the client.
            StartServer().Dispose();
            var client = LoadGameClient(new Handler(), new[] {"--demo"});
            var rocket = client.GetComponentInChildren<RocketGame.LocalServerRocket>();
            // Each call builds a new bet of 500 on place 1.
            MwRequest Bet() => new MwRequest {RequestRocket = new MwRocketRequest {PlaceBet = new MwBet {Place = 1, Bet = 500}}};

            Assert.True(Pump(() => rocket.State == PEventGameState.Bet));
            var accepted = Request(client, Bet());
            Assert.Equal(MwBetStatus.Accept, accepted.ResponseRocket.Bet.Status);
            // Place 1's balance falls by exactly the bet: StartBalance - 500.
            Assert.Equal(LocalBalances.StartBalance - 500, rocket.Balances.Balances.LoadData(1).Value);

            Assert.True(Pump(() => rocket.State == PEventGameState.Play));
            var refused = Request(client, Bet());
            Assert.Equal(MwResponseGameStatus.ErrorWrongState, refused.ResponseRocket.GameStatus);
            // The refused bet leaves the balance where the accepted bet put it.
            Assert.Equal(LocalBalances.StartBalance - 500, rocket.Balances.Balances.LoadData(1).Value);
        }

        [Fact]
        public void LosingSeatGetsTheCommunityJackpotDropOfItsRound()
        {
            var server = StartServer();
            // Set to 1 so that the round this test plays carries a drop.
            server.CommunityJackpotEvery = 1;
            var client = LoadGameClient(new Handler(), new string[0], ("127.0.0.1", server.Port));
            // Replaces the recording handler, so responses now update Settings.Model.
            var rocketClient = new RocketGameClient(Settings.Model, client, new MiddlewareConverterRocket(), PModule.PGamesPilot, null);
            client.ClientHandler = rocketClient;
            // Builds the jackpot objects and the P1Anchor transform. FindObjectOfType with true
            // also finds the UFO while it is inactive.
            global::Host.Scenes.BuildJackpots(new GameObject("Game").transform);
            Settings.Model.Set("P1Anchor", new GameObject("P1Anchor").transform);
            var ufo = UnityEngine.Object.FindObjectOfType<RocketGame.UFODrop>(true);

            // Waits until the server's game for this client's token reaches Bet.
            Assert.True(Pump(() => client.Connected && server.Game(client.Token).State == PEventGameState.Bet));
            MwResponse bet = null;
            rocketClient.Request(new MwRocketRequest {PlaceBet = new MwBet {Place = 1, Bet = 500}}).Subscribe(r => bet = r);
            Assert.True(Pump(() => bet != null));
            Assert.Equal(MwBetStatus.Accept, bet.ResponseRocket.Bet.Status);

            // The bet is not taken: after the crash the UFO drops bet x 100 on seat 1, shown once its text lands.
            Assert.True(Pump(() => ufo.IsPlaying, null, 15000));
            // -50000 is the 500 bet × 100, kept as a negative offset on seat 1's balance.
            Assert.Equal(-50000L, Settings.Model.GetLong("P1BalanceOffset"));
            server.Dispose();
        }

        [Fact]
        public void ServerFlagsChangeTheModelUntilTheServerDropsThem()
        {
            StartServer().Dispose();
            var converter = new MiddlewareConverterRocket();
            // No game client is given; responses are fed straight to ResponseHandle.
            var handler = new RocketGameClient(Settings.Model, null, converter, PModule.PGamesPilot, null);
            // Wraps the given flags in a pilot info response and runs it through the converter,
            // then the handler.
            void Respond(params (string key, string value)[] flags)
            {
                var info = new PPilotInfo();
                info.Flags.AddRange(flags.Select(f => new PClientFlag {Key = f.key, Value = f.value}));
                handler.ResponseHandle(converter.ToResponse(new PClientResponse {Pilot = new PPilotGameResponse {Info = info}}));
            }

            // Maintenance sets the global flag and uses its value as the message; enable_local_bot
            // "1" becomes EnableLocalBot.
            Respond(("Maintenance", "Back soon"), ("enable_local_bot", "1"));
            Assert.True(Settings.GlobalModel.GetBool("Maintenance"));
            Assert.Equal("Back soon", Settings.Model.GetString("MaintenanceMessage"));
            Assert.True(Settings.Model.GetBool("EnableLocalBot"));

            // An empty flag list clears both values.
            Respond();
            Assert.False(Settings.GlobalModel.GetBool("Maintenance"));
            Assert.False(Settings.Model.GetBool("EnableLocalBot"));
        }

        [Fact]
        public void SavedAdaptersThatDoNotMatchDropTheDeviceKey()
        {
            StartServer().Dispose();
            const string oldKey = "00112233445566778899aabbccddeeff";
            var macPath = Path.Combine(Directory.CreateDirectory(Cfg.PathInfoFolder).FullName, "mac.device_id");
            File.WriteAllText(Path.Combine(Cfg.PathInfoFolder, "device.key"), oldKey);
            // Saved adapters that no adapter of this machine matches (on Linux the loopback always counts as one).
            var mac = new byte[] {10, 11, 12, 13, 14, 15};
            // Guard: if any adapter of this machine had the saved MAC, the saved list would match
            // and the test would prove nothing.
            Assert.DoesNotContain(System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces(),
                a => a.GetPhysicalAddress().GetAddressBytes().SequenceEqual(mac));
            DataSaver.Save(new List<MacAddressCheckerPc.NetworkAdapter>
            {
                new MacAddressCheckerPc.NetworkAdapter {Name = "other", Mac = "0a0b0c0d0e0f", MacBytes = mac}
            }, macPath, false);

            // Loading the client reads the saved adapters. Since none match, it does not keep the
            // old key.
            var client = LoadGameClient(new Handler(), new[] {"--demo"});

            // Both the client's token and the saved file move away from the old key.
            Assert.NotEqual(oldKey, client.TokenHex);
            Assert.NotEqual(oldKey, File.ReadAllText(Path.Combine(Cfg.PathInfoFolder, "device.key")).Trim());
        }
    }
}
