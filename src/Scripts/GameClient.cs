/*
 * Keeps a single long-lived client that sends middleware requests over a TCP transport and routes
 * responses back to a handler. Before sending, each request is stamped with a token, auth,
 * transaction id, referrer and, for connection requests, MAC addresses. Responses are checked for
 * connection failures and error statuses. A failed connection result is stored and acted on in the
 * next frame update by switching to the "Disconnect" scene. Pushed responses are moved to the main
 * thread before reaching ClientHandler. Two adapter classes convert between the middleware request
 * types and the transport's own message types.
 */
using System;
using Google.Protobuf;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Internal;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.LocalServer;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using static org.ElvoMex.Core.Settings;
using Observable = UniRx.Observable;

namespace SolreTec.Common.Internal.Client
{
    public partial class GameClient : Binder, IGameClientMainRequester
    {
        /// <summary>
        /// Set once in LoadToken and used as the default token for any request that arrives without
        /// one.
        /// </summary>
        public ByteString Token { get; private set; }
        public PClient ClientId { get; private set; }
        public ulong DeviceId { get; private set; }

        public string TokenHex => KeyGenUtils.ToKeyString(Token);

        /// <summary>
        /// Stays false while a server pinger exists, even if the TCP client reports a live
        /// connection. The pinger is cleared when a best address is chosen or local mode is set up.
        /// </summary>
        public bool Connected => _serverPinger == null && (_gameTcpClient?.IsConnected() ?? false);

        public UrlType URLType => urlType;
        public IGameClientHandler ClientHandler { get; set; }

        [SerializeField] private UrlType urlType;
        [SerializeField] private bool disableDebug;

        /// <summary>
        /// Both compression values reach only the remote client's TcpConfig in InitTcpClient. The
        /// local client is initialised without them.
        /// </summary>
        [SerializeField] private bool compression = true;
        [SerializeField] private int compressionFromSize = 1000;
        
        [SerializeField]
        private bool _enableDebugLogicServer;
        /// <summary>
        /// When non-empty, overrides the device key as the token. LoadToken overwrites it with the
        /// hex of the token actually used.
        /// </summary>
        [SerializeField]
        [Header("Подставить токен")] 
        private string _tokenHex;
        
        private IGameTcpClient<MwRequest, MwResponse> _gameTcpClient;
        private ILog _log = LogManager.GetLogger("Internal");
        private ILog _logPinger = LogManager.GetLogger("PING_CHECKER");

        /// <summary>
        /// Written by the response pipeline on a failed connection result, then consumed and
        /// cleared by UpdateThis.
        /// </summary>
        private PConnection _resultConnection;

        private MacAddressChecker _macAddressChecker;
        private ServerPinger _serverPinger;

        /// <summary>
        /// Last address handed to InitTcpClient. It stays null until an address is chosen, which
        /// sends CreateTcpClient down the ping path.
        /// </summary>
        private ServerAddressData _currentDataConnection;

        /// <summary>
        /// Lifecycle callbacks are registered with the base class; TcpStatsCollect is registered
        /// with an interval argument of 0.2.
        /// </summary>
        public GameClient()
        {
            AddAwake(AwakeThis);
            AddUpdate(UpdateThis);
            AddDestroy(DestroyThis);

            AddLoop(TcpStatsCollect, 0.2f);
        }

        /// <summary>
        /// The first instance becomes the global client, and later ones destroy their own game
        /// object. The MAC check runs before LoadToken, so a device key removed on an adapter
        /// mismatch is already gone when LoadToken calls GetOrGenerateDeviceKey. LocalServerEnable
        /// is set before CreateTcpClient, which reads it to pick the transport.
        /// </summary>
        private void AwakeThis()
        {
            if (GlobalModelFields.MainGameClient == null)
            {
                GlobalModelFields.MainGameClient = this;
                DontDestroyOnLoad(this);

                Cfg.ForceDebugDisable = disableDebug;
                Cfg.CurrentUrlType = URLType;
                _log = LogManager.GetLogger("Internal");

                InitMacAddressChecker();
                
                CommonUtils.CurrentSelectedGame = Cfg.GameCfg.GameType;

                ClientId = CommonUtils.GetClientId();

                LoadToken();

                GlobalModel.Set("LocalServerEnable", _enableDebugLogicServer);
                GlobalModel.EventManager.Bind("OnLocalServerEnableChanged", Reconnect);
                
                CreateTcpClient();
            }
            else
            {
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// The transport is pumped with the frame delta. A stored failure triggers OnDisconnect and
        /// the scene change only when the "Disconnect" scene is not already active.
        /// </summary>
        private void UpdateThis()
        {
            _gameTcpClient?.Update(Time.deltaTime);

            if (_resultConnection != null)
            {
                if (_resultConnection.Result != PResult.Success)
                {
                    if (SceneManager.GetActiveScene().name != "Disconnect")
                    {
                        Settings.Invoke("OnDisconnect");
                        SceneLogger.ChangeScene("Disconnect");
                    }
                }

                // Cleared in every case, so each stored result is handled once.
                _resultConnection = null;
            }
        }

        private void DestroyThis()
        {
            // Only the registered global instance unbinds and disposes the transport. Duplicates
            // destroyed in AwakeThis skip this.
            if (GlobalModelFields.MainGameClient is GameClient gameClient && gameClient == this)
            {
                GlobalModel.EventManager.UnBind("OnLocalServerEnableChanged", Reconnect);
                _log.Debug("Destroy GameClient");

                _gameTcpClient.Dispose();
                GlobalModelFields.MainGameClient = null;
            }
        }

        public void Reconnect() => _gameTcpClient?.Reconnect();

        /* ================= REQUESTS ================= */

        public IObservable<MwResponse> Request(MwRequest req, ByteString trx = null, PModule[] subscribeModules = null,
            bool forceSubscribe = false)
        {
            req = InsertMetaDataToRequest(req, trx);

            // Subscribing needs modules plus one of three conditions: this is the first request
            // after connecting, forceSubscribe is set, or the NeedGameSubscribe flag is set. With
            // no transport, the first-request test counts as true. Example: modules given,
            // first-request false, force false, flag false gives no subscription.
            var subscribe = subscribeModules != null && ((_gameTcpClient?.IsFirstRequestAfterConnect ?? true) |
                                                         forceSubscribe || Model.GetBool("NeedGameSubscribe"));

            if (subscribe)
            {
                // A Connection already on the request is kept. NeedGameSubscribe is cleared on
                // send, not on success.
                req.Connection ??= new PConnection {Type = PRequestType.Subscribe, Modules = {subscribeModules}};
                Model.Set("NeedGameSubscribe", false);
                Log.Warn("Subscribe to events");
            }

            // InsertMacAddresses adds MACs only when req.Connection is set, so it must run after
            // the subscribe block. It also relies on InsertMetaDataToRequest having filled
            // req.Auth.
            InsertMacAddresses(req);
            InsertReferrer(req);

            // Returns null rather than an observable when no transport exists.
            return _gameTcpClient?.Send(req)
                .Select(res =>
                {
                    // The failed result is stored for UpdateThis and thrown, so subscribers get
                    // OnError instead of a response.
                    if (res.Connection != null && res.Connection.Result != PResult.Success)
                    {
                        Log.Error("Connection problem: " + res.Connection.Result);
                        _resultConnection = res.Connection;
                        throw new ConnectionException(res.Connection.Result);
                    }

                    if (res.Status == PStatus.AnyErrors)
                    {
                        var ex = new GameTcpException<PStatus>(res.Status, res.StatusDescription);
                        throw ex;
                    }

                    // The first-request flag is cleared only after a successful response, so a
                    // failed subscription is attempted again on the next request that has modules.
                    if (subscribe)
                        _gameTcpClient.IsFirstRequestAfterConnect = false;

                    // Only positive device ids replace the stored one.
                    if (res.DeviceId > 0) DeviceId = res.DeviceId;

                    return res;
                });
        }

        public PPlayersCount GetPlayerCount()
        {
            // Caps the reported count at the maximum, for example 120 players with a maximum of
            // 100 reports 100.
            return new PPlayersCount {PlayerCount = (uint) Math.Min(Model.GetInt("PlayersCount"), Model.GetInt("MaxPlayerCount"))};
        }

        /* ================= PRIVATE ================= */

        private void InitMacAddressChecker()
        {
            _macAddressChecker = new MacAddressChecker();
            _macAddressChecker.Init();

            // On an adapter mismatch the device key is removed. Save then records the current
            // adapters as the baseline for the next run.
            if (!_macAddressChecker.CheckAdapters())
            {
                KeyUtils.RemoveDeviceKey();
            }

            _macAddressChecker.Save();
        }

        private void CreateTcpClient()
        {
            // Local mode uses only the TestMode flag in its config and disposes any pinger. It
            // never uses a server address.
            if (GlobalModel.GetBool("LocalServerEnable"))
            {
                Log.Info("START DEMO PLAY");
                GlobalModel.Set("PingConnectingMessage", false);
                _gameTcpClient = new GameTcpClientLocal(GetConverter);
                _gameTcpClient.Init(new TcpConfig {DebugMode = Cfg.TestMode}, _log);
                _gameTcpClient.OnReceiveResponse = OnResponseToMainThreading;

                _serverPinger?.Dispose();
                _serverPinger = null;
                return;
            }
            else if (_gameTcpClient is not GameTcpClient)
            {
                _gameTcpClient?.Dispose();
                _gameTcpClient = new GameTcpClient(CreatePingRequest, GetConverter);
                Model.Set("TcpStats", _gameTcpClient.TcpStats);
                _gameTcpClient.OnReceiveResponse = OnResponseToMainThreading;
            }

            InitTcpClient(_currentDataConnection);
        }

        /// <summary>
        /// Uses GlobalModelFields.Token, not this client's Token, and stamps the local clock as a
        /// Windows file time.
        /// </summary>
        private MwRequest CreatePingRequest()
        {
            return new MwRequest
            {
                Trx = InternalUtils.CreateTrx(),
                Token = GlobalModelFields.Token,
                Auth = RequestUtils.GetShortAuth(),
                Ping = new PPing {Time = (ulong) DateTime.Now.ToFileTime()}
            };
        }

        /// <summary>
        /// Read from ClientHandler on every call, so the handler can be assigned after the
        /// transport is built. It yields null while no handler is set.
        /// </summary>
        private MiddlewareConverter GetConverter() => ClientHandler?.Converter;

        private void LoadToken()
        {
            // A non-empty inspector hex wins over the stored device key.
            this.Token = ByteString.CopyFrom(!string.IsNullOrEmpty(_tokenHex)
                ? _tokenHex.StringToByteArray()
                : KeyUtils.GetOrGenerateDeviceKey());
            _tokenHex = KeyGenUtils.ToKeyString(this.Token);
            Model.Set("Token", Token);
            CommonUtils.UpdateTokenInfo(this.Token);
        }

        private void InitTcpClient(ServerAddressData connection)
        {
            // With no address yet, a long ping check is started and initialisation is deferred
            // until OnBestAddressSelected supplies an address.
            if (connection == null)
            {
                UpdatePings(isLongPing: true, forceCheck: false);
                return;
            }

            GlobalModel.Set("PingConnectingMessage", false);
            
            _log.Debug($"Init gameTcpClient {connection.Ip}:{connection.Port}");
            _currentDataConnection = connection;

            _gameTcpClient.Init(new TcpConfig
            {
                Compression = compression,
                CompressionFromSize = compressionFromSize,
                Host = connection.Ip,
                Port = connection.Port,
                DebugMode = Cfg.TestMode
            }, _log);
        }

        /// <summary>
        /// Only missing fields are filled, and an empty Token or Trx counts as missing. Values the
        /// caller set are kept.
        /// </summary>
        private MwRequest InsertMetaDataToRequest(MwRequest request = null, ByteString trx = null)
        {
            request ??= new MwRequest();

            request.Auth ??= RequestUtils.GetDefaultAuth(_gameTcpClient?.TcpIp);
            if (request.Token == null || request.Token.Length == 0)
            {
                request.Token = Token;
            }

            if (request.Trx == null || request.Trx.Length == 0)
            {
                request.Trx = InternalUtils.CheckAndGetTrx(trx);
            }

            return request;
        }

        /// <summary>
        /// Received responses are re-emitted on the main thread. If the game object has been
        /// destroyed by then, the throw stops the response from reaching the handler.
        /// </summary>
        private void OnResponseToMainThreading(MwResponse res)
        {
            Observable.Start(() => res)
                .ObserveOnMainThread()
                .Select(response =>
                {
                    if (gameObject == null)
                        throw new NullReferenceException("OnResponseToMainThreading gameobject is null");

                    return response;
                })
                .Subscribe(response => ClientHandler?.ResponseHandle(response));
        }

        private void TcpStatsCollect()
        {
            // Stats are published only in test mode.
            if (Cfg.TestMode)
                Model.Set("TcpStatsData", _gameTcpClient?.TcpStats.GetAllStats());
        }

        private void InsertMacAddresses(MwRequest req)
        {
            if (req.Connection != null)
            {
                var macs = _macAddressChecker.GetMacAddresses();
                // A null list leaves Auth untouched, while an empty list is only logged.
                if (macs == null)
                {
                    return;
                }

                req.Auth.MacAddresses.AddRange(macs);
                if (macs.Count == 0)
                {
                    _log.Error("macs.Count == 0");
                }
            }
        }

        private void InsertReferrer(MwRequest req)
        {
            // A referrer of 0 is treated as unset and is filled from the global model.
            if (req.Referrer == 0)
                req.Referrer = Settings.GlobalModel.GetLong("ReferrerId");
        }

        private void OnBestAddressSelected(ServerAddressData address)
        {
            // The pinger is disposed whether or not an address was found.
            _serverPinger?.Dispose();
            _serverPinger = null;
            if (address == null)
            {
                _logPinger.Info("Select best address is error, pinger is not have good addresses");
                return;
            }

            _logPinger.Info($"Best ping address {address.Ip} = {address.Ping}");
            // Skipped if local mode was switched on while pinging.
            if (!GlobalModel.GetBool("LocalServerEnable"))
                InitTcpClient(address);
        }
    }

    /// <summary>
    /// Adapts the generic requester to middleware types by converting each request and response
    /// through the converter fetched per call. Unsolicited messages flow OnReceive, then
    /// UnpackResponse, then OnReceiveResponse.
    /// </summary>
    public class GameTcpClient : ClientRequester<PClientRequest, PClientResponse>,
        IGameTcpClient<MwRequest, MwResponse>
    {
        private readonly Func<MwRequest> _pingRequestFunc;
        private readonly Func<MiddlewareConverter> _converterFactory;

        private MiddlewareConverter Converter => _converterFactory?.Invoke();

        public GameTcpClient(Func<MwRequest> pingRequestFunc, Func<MiddlewareConverter> converterFactory)
        {
            _pingRequestFunc = pingRequestFunc;
            _converterFactory = converterFactory;
            OnReceive = UnpackResponse;
        }

        protected override ByteString GetTrx(PClientRequest request) => request.Trx;
        protected override ByteString GetTrx(PClientResponse response) => response.Trx;
        protected override void SetExpiredStatus(PClientResponse response) => response.IsExpired = true;
        /// <summary>
        /// Builds and converts a fresh ping request each time the property is read.
        /// </summary>
        protected override PClientRequest PingRequest => Converter.ToRequest(_pingRequestFunc.Invoke());

        public Action<MwResponse> OnReceiveResponse { get; set; }

        public IObservable<MwResponse> Send(MwRequest request)
        {
            // The hop to the main thread happens before the response is converted. Anything
            // chained onto the result, such as GameClient.Request's checks, therefore runs on the
            // main thread.
            return ObservableSend(Converter.ToRequest(request)).ObserveOnMainThread()
                .Select(response => Converter.ToResponse(response));
        }

        public void UnpackResponse(PClientResponse response)
        {
            OnReceiveResponse?.Invoke(Converter.ToResponse(response));
        }
    }

    /// <summary>
    /// Adapts web message types to client request and response types. PingRequest is never
    /// assigned, so it stays null, and SetExpiredStatus leaves responses unchanged.
    /// </summary>
    public class GameTcpClientWebWl : ClientRequester<PClientWebRequest, PClientWebResponse>,
        IGameTcpClient<PClientRequest, PClientResponse>
    {
        private ByteString _token;

        public GameTcpClientWebWl()
        {
            OnReceive = UnpackResponse;
        }

        protected override ByteString GetTrx(PClientWebResponse response) => response.Trx;
        protected override ByteString GetTrx(PClientWebRequest request) => request.Trx;
        protected override void SetExpiredStatus(PClientWebResponse response) {}
        protected override PClientWebRequest PingRequest { get; }

        public Action<PClientResponse> OnReceiveResponse { get; set; }

        public IObservable<PClientResponse> Send(PClientRequest request)
        {
            return ObservableSend(ConvertToWebRequest(request)).Select(ConvertToResponse);
        }

        void UnpackResponse(PClientWebResponse response)
        {
            OnReceiveResponse?.Invoke(ConvertToResponse(response));
        }

        /// <summary>
        /// Only these five fields are copied, and any other request field is dropped.
        /// </summary>
        PClientWebRequest ConvertToWebRequest(PClientRequest request) => new()
        {
            Trx = request.Trx,
            Module = request.Module,
            Pilot = request.Pilot,
            Ping = request.Ping,
            Token = request.Token
        };

        PClientResponse ConvertToResponse(PClientWebResponse response) => new()
        {
            Trx = response.Trx,
            Pilot = response.Pilot,
            StatusDescription = response.StatusDescription,
            Ping = response.Ping,
            Event = response.Event,
            Status = response.Status switch
            {
                PWebStatus.None => PStatus.None,
                PWebStatus.Ok => PStatus.Ok,
                PWebStatus.AnyErrors => PStatus.AnyErrors,
                _ => PStatus.None
            }
        };
    }
}
