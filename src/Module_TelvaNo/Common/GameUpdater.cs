/*
 * Base for polling game state from the server; subclasses supply Request and ApplyResponse. Loops
 * poll balances every 2 seconds, check for connection problems every 0.1 seconds, check for
 * disconnects every 0.5 seconds and log the ping every 5 seconds. A connection problem is raised
 * when the model's LastSuccessResponseTime is over 2500 ms old. A disconnect comes once
 * ResponseLastTime is 7 seconds old, timed only after the first real balance request. Both kinds
 * are counted, and InsertMetric attaches them to an outgoing request. Dispose stops in-flight
 * responses through _shutdown.
 */
using System;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.CacheDeviceNames;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;

namespace SolreTec.Common
{
    public abstract class GameUpdater : SimpleBehaviourTool
    {
        /// <summary>
        /// Seconds without any response before CheckDisconnect treats the client as disconnected.
        /// </summary>
        protected const double WaitResultForDisconnect = 7;
        /// <summary>
        /// Milliseconds since the last successful response before the model's ConnectionProblem
        /// flag turns on.
        /// </summary>
        protected const double ConnectionProblemTimeMls = 2500;
        protected static readonly ILog Log = LogManager.GetLogger("GAME");
        private DateTime _responseLastTime = DateTime.Now;
        private bool _startDisconnectCheck;
        private bool _needGoToDisconnect;
        private bool _isDisconnected;
        /// <summary>
        /// Starts at -1, so the first PlayersCount change event is logged.
        /// </summary>
        private int _playersCountLast = -1;
        /// <summary>
        /// Fired by Dispose; TakeUntil on each balance request drops responses that arrive after
        /// that.
        /// </summary>
        private readonly Subject<Unit> _shutdown = new();

        /// <summary>
        /// Set when a connection problem begins, and cleared once InsertMetric puts it into a
        /// report.
        /// </summary>
        protected bool ConnectionProblemMetric;

        public long CountDisconnect;
        public long CountConnectionProblem;

        protected IGameClientMainRequester GameClient { get; }
        protected DeviceNamesCache DeviceNamesCache => Model.Get<DeviceNamesCache>("DeviceNamesCache");
        protected DynamicModel Model { get; }

        public DateTime ResponseLastTime
        {
            get => _responseLastTime;
            set => _responseLastTime = value;
        }

        /// <summary>
        /// Kept in the model rather than a field, so it can be read and cleared through the model.
        /// </summary>
        protected bool DisconnectMetric
        {
            get => Model.GetBool("DisconnectMetric");
            set => Model.Set("DisconnectMetric", value);
        }

        public GameUpdater(DynamicModel model, IGameClientMainRequester gameClient, bool needGoToDisconnect = true)
        {
            ResponseLastTime = DateTime.Now;
            GameClient = gameClient;
            Model = model;
            _needGoToDisconnect = needGoToDisconnect;

            Model.EventManager.Bind("OnPlayersCountChanged", OnPlayersCountChanged);

            AddLoop(GetBalance, TimeInterval: 2f, DelayAfter: 0.9f);
            AddLoop(CheckConnectionProblem, TimeInterval: 0.1f, DelayAfter: 0.4f);
            AddLoop(CheckDisconnect, TimeInterval: 0.5f, DelayAfter: 0.4f);
            AddLoop(PingLog, TimeInterval: 5f, DelayAfter: 4f);
        }

        protected abstract IObservable<MwResponse> Request();
        protected abstract void ApplyResponse(MwResponse res);

        public virtual void Dispose()
        {
            Model.EventManager.UnBind("OnPlayersCountChanged", OnPlayersCountChanged);
            _shutdown.OnNext(Unit.Default);
            _shutdown.OnCompleted();
        }

        protected virtual void CheckConnectionProblem()
        {
            var oldConnectionProblem = Model.GetBool("ConnectionProblem");

            // A missing timestamp defaults to now and reads as no problem; e.g. a success 3000 ms
            // ago exceeds 2500 and sets the flag.
            var connectionProblem = DateTime.Now.Subtract(Model.Get("LastSuccessResponseTime", DateTime.Now)).TotalMilliseconds > ConnectionProblemTimeMls;
            Model.Set("ConnectionProblem", connectionProblem);

            // Only transitions are logged, and the counter rises only on a false-to-true change.
            if (oldConnectionProblem != connectionProblem)
            {
                Log.Warn($"Connection problem set {connectionProblem}");

                if (connectionProblem)
                {
                    ConnectionProblemMetric = true;
                    CountConnectionProblem++;
                }
            }
        }

        protected void InsertMetric(MwRequest request)
        {
            PConnectionReport report = new PConnectionReport();
            // The global and model disconnect flags become one Disconnect entry, and both are
            // cleared once it is written into the report.
            if (GlobalModelFields.DisconnectMetric || DisconnectMetric)
            {
                report.Problems.Add(new PConnectionProblem()
                {
                    Name = "Disconnect",
                });

                DisconnectMetric = false;
                GlobalModelFields.DisconnectMetric = false;
            }

            if (ConnectionProblemMetric)
            {
                report.Problems.Add(new PConnectionProblem()
                {
                    Name = "ConnectionProblem",
                });

                ConnectionProblemMetric = false;
            }

            // A request gets a ConnectionReport only when at least one problem was pending.
            if (report.Problems.Count > 0)
                request.ConnectionReport = report;
        }

        protected virtual void ApplyError(Exception err)
        {
        }

        /// <summary>
        /// Subclasses return false to pause polling; GetBalance then refreshes ResponseLastTime so
        /// the pause cannot trip the disconnect timeout.
        /// </summary>
        protected virtual bool CheckAvailableBalanceUpdate()
        {
            return true;
        }

        protected virtual void CheckDisconnect()
        {
            if (_startDisconnectCheck)
            {
                // E.g. a last response 7.2 seconds ago passes the check; until the first request
                // starts the timer, this branch is skipped.
                if (DateTime.Now.Subtract(ResponseLastTime) >= TimeSpan.FromSeconds(WaitResultForDisconnect))
                {
                    Log.Error($"Disconnect after timeout {WaitResultForDisconnect} sec.");

                    // The latch counts each outage once, while GoToDisconnect is called again on
                    // every tick that stays timed out.
                    if (!_isDisconnected)
                    {
                        CountDisconnect++;
                        DisconnectMetric = true;
                    }

                    _isDisconnected = true;
                    GoToDisconnect();
                    return;
                }
            }

            // Reached when the timer has not started or a response is recent, which ends the
            // outage so the next one is counted again.
            _isDisconnected = false;
        }

        protected virtual void PingLog()
        {
            Log.Info($"Current ping = [logic={Model.GetInt("Ping")}]");
        }

        protected virtual void GoToDisconnect()
        {
            // Updaters made with needGoToDisconnect false only count and flag the disconnect.
            if (_needGoToDisconnect)
            {
                SceneLogger.ChangeScene("Disconnect");
            }
        }

        protected void GetBalance()
        {
            IGameClientMainRequester client = GameClient;
            // A null or disconnected client is skipped without refreshing ResponseLastTime, so
            // once timing has started, 7 seconds disconnected leads to a disconnect.
            if (client is not { Connected: true })
                return;

            if (!CheckAvailableBalanceUpdate())
            {
                ResponseLastTime = DateTime.Now;
                return;
            }

            // The timeout clock starts on the first real request and counts from now, not from
            // construction.
            if (!_startDisconnectCheck)
            {
                _startDisconnectCheck = true;
                ResponseLastTime = DateTime.Now;
            }

            Request()
                .TakeUntil(_shutdown)
                .ObserveOnMainThread()
                .Subscribe(
                    onNext: res =>
                    {
                        // Errors from ApplyResponse are logged here, so the subscription is not
                        // ended with an error.
                        try
                        {
                            if (GameClient == null || res == null)
                                return;

                            // Any non-null response, even an expired one or one without balances,
                            // counts as a sign of life for the disconnect check.
                            ResponseLastTime = DateTime.Now;

                            if (res.IsExpired)
                                return;

                            if (res.Balances == null)
                            {
                                Log.Warn($"res.Balances IS NULL {res}");
                                return;
                            }

                            ApplyResponse(res);
                        }
                        catch (Exception e)
                        {
                            Log.Error($"Balance update error: {e}, stackTrace: {e.StackTrace}");
                        }
                    }, onError: err =>
                    {
                        // A not-ready state resets both the disconnect and connection-problem
                        // timers; other errors leave them to age.
                        if (err is GameTcpException<PPilotStatus> { Status: PPilotStatus.StateNotReady })
                        {
                            ResponseLastTime = DateTime.Now;
                            Model.Set("LastSuccessResponseTime", DateTime.Now);
                            Log.Error("Handled StateNotReady, disconnect timer reset");
                        }

                        Log.Error("Fail to update balances " + err.Message);
                        ApplyError(err);
                    });
        }

        private void OnPlayersCountChanged()
        {
            // Repeated events with the same PlayersCount are not logged.
            if (Model.GetInt("PlayersCount") != _playersCountLast)
            {
                Log.Warn($"Change Players Count {Model.GetInt("PlayersCount")}");
                _playersCountLast = Model.GetInt("PlayersCount");
            }
        }
    }
}
