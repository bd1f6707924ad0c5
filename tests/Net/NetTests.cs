using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Internal.Transports;
using org.ElvoMex.Tools.Internal;
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using UnityEngine;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Net
{
    // The game client against the game server stand-in, over loopback only.
    [Collection("Engine")]
    public class NetTests
    {
        private class Handler : IGameClientHandler
        {
            public readonly List<(MwResponse response, bool mainThread)> Pushes = new();
            public MiddlewareConverter Converter { get; } = new MiddlewareConverterRocket();
            public void ResponseHandle(MwResponse response) => Pushes.Add((response, EngineHost.IsMainThread));
            public IObservable<MwResponse> RequestReconnect() => null;
            public IObservable<MwResponse> RequestPin() => null;
            public string LogResponse(MwResponse res) => "";
        }

        private class TransportClient : GameTcpClient
        {
            private readonly Func<ATcpTransport> _transport;

            public TransportClient(Func<ATcpTransport> transport, MiddlewareConverter converter) : base(null, () => converter)
            {
                _transport = transport;
            }

            protected override ATcpTransport CreateTransport() => _transport();
        }

        // Steps frames (with a little real time for the network) until done or the bound runs out.
        private static bool Pump(Func<bool> done, Action each = null, int ms = 8000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                EngineHost.Step(0.05f);
                each?.Invoke();
                Thread.Sleep(5);
            }
            return true;
        }

        private static GameServer.GameServer StartServer(string host = "127.0.0.1")
        {
            EngineHost.Reset();
            Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N")));
            Settings.Model = new SimpleModel();
            Settings.GlobalModel = new SimpleModel();
            var server = new GameServer.GameServer(host: host);
            EngineHost.Step(0.05f);
            // The client's own global model: its LocalServerEnable=false must not reach the server's rounds.
            Settings.GlobalModel = new SimpleModel();
            return server;
        }

        private static MwRequest InfoRequest() => new MwRequest
        {
            Trx = InternalUtils.CreateTrx(),
            Token = ByteString.CopyFrom(1, 2, 3),
            RequestRocket = new MwRocketRequest {RequestGameInfo = true, RequestState = true}
        };

        [Fact]
        public void EachTransportAnswersARequestWithItsTrx()
        {
            var server = StartServer();
            var transports = new (Func<ATcpTransport> create, int port)[]
            {
                (() => new NativeTcpTransport(), server.Port),
                (() => new WebsocketTransport(), server.Port),
                (() => new TelepathyTransport(), server.TelepathyPort)
            };
            foreach (var (create, port) in transports)
            {
                var client = new TransportClient(create, new MiddlewareConverterRocket());
                client.Init(new TcpConfig {Host = "127.0.0.1", Port = port, Compression = true, CompressionFromSize = 1}, null);
                Assert.True(Pump(client.IsConnected, () => client.Update(0.05f)), create().GetType().Name + " connects");
                var request = InfoRequest();
                MwResponse response = null;
                client.Send(request).Subscribe(r => response = r);
                Assert.True(Pump(() => response != null, () => client.Update(0.05f)), create().GetType().Name + " answers");
                Assert.Equal(request.Trx, response.Trx);
                Assert.Contains(100, response.ResponseRocket.GameInfo.AvailableBets);
                client.Dispose();
            }
            server.Dispose();
        }
    }
}
