/*
 * Runs a test bot's game connection over a TCP client that carries MwRequest and MwResponse
 * messages. The constructor builds that client with ping and converter callbacks, routes pushed
 * responses to the Unity main thread, and reads the host and port from the test settings. Request
 * fills in missing auth, token, trx, subscribe, MAC and referrer data, then sends the message. It
 * turns a failed connection result or an error status into an exception in the returned stream.
 * UpdateThis has to be called repeatedly to drive the TCP client, and the shared model's
 * "NeedGameSubscribe" flag links subscribe requests across calls.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using log4net;
using MikeSchweitzer.WebSocket;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.GameStats;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using UnityEngine;
using Input = Rewired.Input;
using Observable = UniRx.Observable;
using ObservableExtensions = UniRx.ObservableExtensions;

namespace SolreTec.TestBots
{
    public class TestBotGameClient : IGameClientMainRequester
    {
        private const bool compression = true;
        /// <summary>
        /// Passed to TcpConfig as the size from which compression applies.
        /// </summary>
        private const int compressionFromSize = 1000;
        public ByteString Token { get; private set; }
        public ulong DeviceId { get; private set; }
        public PClient ClientId { get; private set; } = PClient.Pilot;
        public string TokenHex { get; }

        public int AccountId { get; }

        public bool Connected => _gameTcpClient?.IsConnected() ?? false;

        private IGameTcpClient<MwRequest, MwResponse> _gameTcpClient;
        /// <summary>
        /// Holds one random 16-byte value from a new Guid, made per instance and added to
        /// Auth.MacAddresses on requests that carry a Connection block.
        /// </summary>
        private List<ByteString> _macs;

        public IGameClientHandler ClientHandler { get; set; }
        private ILog _log = LogManager.GetLogger("Internal");
        public GameStats.GameStats Stats = new GameStats.GameStats();
        private MiddlewareConverter _defaultConverter = new MiddlewareConverter();
        private FastLogger _logger;
        private DynamicModel _model;
        public TcpStats TcpStats;

        public TestBotGameClient(int accId, ByteString token, FastLogger logger, DynamicModel model)
        {
            AccountId = accId;
            Token = token;
            TokenHex = Token.ToKeyString();
            _logger = logger;
            _macs = new List<ByteString>()
            {
                ByteString.CopyFrom(Guid.NewGuid().ToByteArray()),
            };
            // The client pulls pings from CreatePingRequest and its converter from GetConverter,
            // which yields null while ClientHandler is unset.
            _gameTcpClient = new GameTcpClient(CreatePingRequest, GetConverter);
            _gameTcpClient.OnReceiveResponse = OnResponseToMainThreading;

            _model = model;
            // Publishes the token in the shared model under "Token".
            model.Set("Token", Token);

            _gameTcpClient.Init(new TcpConfig
            {
                Compression = compression,
                CompressionFromSize = compressionFromSize,
                Host = TestCfg.Settings.Host,
                Port = TestCfg.Settings.Port,
                DebugMode = true
            }, _log);

            TcpStats = _gameTcpClient.TcpStats;
        }
        /// <summary>
        /// Drives the TCP client using the frame's Time.deltaTime, so it has to be called every
        /// frame for any traffic to progress.
        /// </summary>
        public void UpdateThis()
        {
            if(_gameTcpClient != null)
                _gameTcpClient.Update(Time.deltaTime);
        }

        public void Reconnect()
        {
            _gameTcpClient?.Reconnect();
        }

        public void UpdatePings(bool loadBestData = false, bool force = false)
        {
        }

        public PPlayersCount GetPlayerCount()
        {
            // Always reports a fixed count of 8 players.
            return new PPlayersCount() { PlayerCount = 8 };
        }

        public IObservable<MwResponse> RequestReconnect()
        {
            return ClientHandler.RequestReconnect();
        }

        public IObservable<MwResponse> RequestPin()
        {
            return ClientHandler.RequestPin();
        }

        public IObservable<MwResponse> Request(MwRequest req, ByteString trx = null, PModule[] subscribeModules = null, bool forceSubscribe = false)
        {
            req = InsertMetaDataToRequest(req, trx);

            // Subscribes only when modules are given and one of these holds: this is the first
            // request after connecting, there is no TCP client, forceSubscribe is set, or the
            // model flag is set. After one successful subscribe, later calls with modules skip it
            // unless the flag or force applies.
            var subscribe = subscribeModules != null && ((_gameTcpClient?.IsFirstRequestAfterConnect ?? true) || forceSubscribe || _model.GetBool("NeedGameSubscribe"));
            if (subscribe)
            {
                // The ??= leaves a caller-supplied Connection as it is, so the modules are not
                // added then, yet the flag is still cleared and the stat counted.
                req.Connection ??= new PConnection()
                {
                    Type = PRequestType.Subscribe,
                    Modules = { subscribeModules }
                };
                // The flag is cleared at send time, before any response, so a failed subscribe
                // only repeats through IsFirstRequestAfterConnect.
                _model.Set("NeedGameSubscribe", false);
                Stats.AddStat("SendSubscribe");
            }
            // Runs after the subscribe block because MAC addresses are added only when Connection
            // is set, and Auth already exists from InsertMetaDataToRequest.
            InsertMacAddresses(req);
            InsertReferrer(req);
            
            _logger?.Info(AccountId, TokenHex, req.PlaceId, "REQUEST");
           return _gameTcpClient.Send(req).Select(res =>
            {
                _logger?.Info(AccountId, TokenHex, (int)res.PlaceId, "RESPONSE");

                // A non-success connection result becomes an error in the returned observable
                // rather than a returned value.
                if (res.Connection != null && res.Connection.Result != PResult.Success)
                {
                    Log.Error("Connection problem: " + res.Connection.Result);
                    throw new ConnectionException(res.Connection.Result);
                }
                
                if (res.Status == PStatus.AnyErrors)
                {
                    throw new GameTcpException<PStatus>(res.Status, res.StatusDescription);   
                }
                if (subscribe)
                {
                    // Cleared only after a successful response, so a subscribe that fails is tried
                    // again on the next request with modules.
                    _gameTcpClient.IsFirstRequestAfterConnect = false;
                }

                // A zero DeviceId leaves the previously stored value unchanged.
                if (res.DeviceId > 0)
                {
                    DeviceId = res.DeviceId;
                }

                return res;
            });
        }

        private MiddlewareConverter GetConverter()
        {
            return ClientHandler?.Converter;
        }

        private MwRequest InsertMetaDataToRequest(MwRequest request = null, ByteString trx = null)
        {
            request ??= new MwRequest();
            // Default auth is built from the client's TcpIp only when the caller gave none.
            request.Auth ??= RequestUtils.GetDefaultAuth(_gameTcpClient.TcpIp);

            if (request.Token == null || request.Token.Length == 0)
            {
                request.Token = Token;
            }
            if (request.Trx == null || request.Trx.Length == 0)
            {
                request.Trx = trx.CheckAndGetTrx();
            }
            return request;
        }
        
        private MwRequest CreatePingRequest()
        {
            // The ping uses short auth and a fresh trx, and is stamped with local time as a file
            // time.
            return new MwRequest()
            {
                Trx = InternalUtils.CreateTrx(),
                Token = Token,
                Auth = RequestUtils.GetShortAuth(),
                Ping = new PPing()
                {
                    Time = (ulong)DateTime.Now.ToFileTime()
                }
            };
        }
        
        private void OnResponseToMainThreading(MwResponse res)
        {

            _logger?.Info(AccountId, TokenHex, (int)res.PlaceId, "RESPONSE_NO_TRX");
            
            // Observable.Start and ObserveOnMainThread move handling onto Unity's main thread, so
            // Stats and ClientHandler are touched there.
            Observable.Start(() => res)
                .ObserveOnMainThread()
                .Subscribe(response =>
                {
                    // Responses with an empty Trx are counted apart from the rest.
                    if (response.Trx.IsEmpty)
                    {
                        Stats.AddStat("ReceiveResponsesNoTrx");
                    }
                    else
                    {
                        Stats.AddStat("ReceiveResponses");
                    }
                    
                     ClientHandler?.ResponseHandle(response);
                });
        }

        public void Dispose()
        {
            _gameTcpClient.Dispose();
        }
        
        private void InsertMacAddresses(MwRequest req)
        {
            if(req.Connection != null)
                req.Auth.MacAddresses.AddRange(_macs);
        }
        
        private void InsertReferrer(MwRequest req)
        {
            // A referrer of 0 counts as unset and is filled from the global "ReferrerId", which
            // falls back to 0.
            if(req.Referrer == 0)
                req.Referrer = GlobalModel.GetLong("ReferrerId", 0);
        }
    }
}
