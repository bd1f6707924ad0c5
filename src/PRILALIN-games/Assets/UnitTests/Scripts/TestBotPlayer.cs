/*
 * Drives a bot seat as a string-keyed state machine advanced by UpdateThis: Init asks for game
 * info, Wait bets once per new bet-phase round, Bet waits for the flight, and Play takes once the
 * kf reaches a target. Send moves the seat to an "<action>Wait" state that no case handles, so no
 * new request starts until the answer or error moves it back. Each state change restarts the
 * "CurrentState" timer in Stats, and a game-event handler bound on the shared model adds this
 * place's jackpot sums.
 */
using System;
using System.Diagnostics;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;
using Random = UnityEngine.Random;

namespace SolreTec.TestBots
{
    // One bot seat of a device: each round it bets in the bet phase (sometimes cancels), takes at a random kf
    // while the rocket flies or loses at the crash, and counts every request's result, ping, its state and jackpot wins.
    public class TestBotPlayer
    {
        public GameStats.GameStats Stats { get; } = new GameStats.GameStats();

        private readonly int _place;
        private readonly DynamicModel _model;
        private readonly TestBotGameClient _gameClient;
        private readonly FastLogger _logger;
        /// <summary>
        /// Until game info supplies the available bets, each bet is 1.
        /// </summary>
        private int[] _bets = {1};
        private string _state;
        /// <summary>
        /// The round the seat last bet in, or tried to; -1 before any.
        /// </summary>
        private long _round = -1;
        private long _betId;
        private long _takeKf;

        public TestBotPlayer(int place, DynamicModel model, TestBotGameClient gameClient, FastLogger logger)
        {
            _place = place;
            _model = model;
            _gameClient = gameClient;
            _logger = logger;
            _model.EventManager.Bind<PGameEvent>("OnGameEvent", OnGameEvent);
            Change("Init");
        }

        private IGameClientRequester<MwRocketRequest> Client => _model.Get<IGameClientRequester<MwRocketRequest>>("RocketGameClient");
        private MwGameState State => _model.Get<MwGameState>("State");

        public void UpdateThis(float deltaTime)
        {
            var state = State;
            switch (_state)
            {
                case "Init":
                    // Init resends on each update only until Send switches the state to
                    // "InfoWait"; a refused or failed answer returns to Init and it asks again.
                    Send("Info", new MwRocketRequest {RequestGameInfo = true, RequestState = true}, OnInfo);
                    break;
                case "Wait":
                    // The round is recorded before sending, so a refused bet that returns the seat
                    // to Wait does not bet again in the same round.
                    if (state?.Status == PEventGameState.Bet && state.UniqueId != _round)
                    {
                        _round = state.UniqueId;
                        var bet = new MwBet {Place = _place, Bet = _bets[Random.Range(0, _bets.Length)]};
                        Send("PlaceBet", new MwRocketRequest {PlaceBet = bet}, r => OnBet(r, bet.Bet));
                    }
                    break;
                case "Bet":
                    if (state?.Status == PEventGameState.Play)
                    {
                        // The take target is a random multiplier from 1.01 to TakeKfMax scaled by
                        // 100 and truncated before it is compared with KfValue: a draw of 2.567
                        // gives 256.
                        _takeKf = (long)(100 * Random.Range(1.01f, TestCfg.Settings.TakeKfMax));
                        Change("Play");
                    }
                    else if (state != null && state.UniqueId != _round)
                    {
                        // A new round id while still in Bet means the seat never saw that round's
                        // flight, so the bet counts as lost.
                        Lose();
                    }
                    break;
                case "Play":
                    // The take goes out on the first update of the bet's flight whose kf reaches
                    // the target; Send then moves the seat to TakeBetWait, so it is sent once.
                    if (state.Status == PEventGameState.Play && state.UniqueId == _round && state.KfValue >= _takeKf)
                    {
                        var take = new MwTakeBet {Place = _place, BetId = _betId, Tick = state.Tick, StateKf = state.KfValue, ClientKf = state.KfValue};
                        Send("TakeBet", new MwRocketRequest {TakeBet = take}, OnTake);
                    }
                    else if (state.Status != PEventGameState.Play || state.UniqueId != _round)
                    {
                        Lose();
                    }
                    break;
            }
        }

        private void Send(string action, MwRocketRequest request, Action<MwRocketResponse> onOk)
        {
            if (!_gameClient.Connected)
            {
                Stats.AddStat(action + "GameClientNotConnected");
                // Forgetting the round lets the next update in Wait retry the bet for the same
                // round; other unsent actions just stay in their state and retry on later updates.
                if (action == "PlaceBet")
                {
                    _round = -1;
                }
                return;
            }

            // The state before the wait is kept so an exception during a take returns to Play and
            // can retry while the rocket still flies.
            string back = _state;
            Change(action + "Wait");
            _logger?.Info(_gameClient.AccountId, _gameClient.TokenHex, _place, action);
            var watch = Stopwatch.StartNew();
            Client.Request(request, null, true, _place)
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    Stats.AddPing(action, watch.ElapsedMilliseconds);
                    var status = res.ResponseRocket?.GameStatus ?? MwResponseGameStatus.Unspecified;
                    if (status == MwResponseGameStatus.Ok)
                    {
                        Stats.AddStat(action + "Success");
                        onOk(res.ResponseRocket);
                    }
                    else
                    {
                        Stats.AddStat(action + status);
                        // A refused Info restarts from Init; any other refused action, a take
                        // included, returns to Wait without counting a loss.
                        Change(action == "Info" ? "Init" : "Wait");
                    }
                }, e =>
                {
                    Stats.AddStat(action + "Exception");
                    Change(action == "Info" ? "Init" : back == "Play" ? "Play" : "Wait");
                });
        }

        private void OnInfo(MwRocketResponse res)
        {
            if (res.GameInfo?.AvailableBets?.Length > 0)
            {
                _bets = res.GameInfo.AvailableBets;
            }
            Change("Wait");
        }

        private void OnBet(MwRocketResponse res, long bet)
        {
            _betId = res.Bet?.BetId ?? 0;
            Stats.AddStat("PlaceBetSum", bet);
            if (res.Bet?.IsLucky == true)
            {
                Stats.AddStat("PlaceBetLucky");
            }
            Change("Bet");
            // After the seat is set to Bet, a cancel moves it to CancelBetWait; success, refusal
            // and exception all lead back to Wait.
            if (Random.value < TestCfg.Settings.CancelChance)
            {
                Send("CancelBet", new MwRocketRequest {CancelBet = new MwCancelBet {Place = _place, BetId = _betId}}, OnCancel);
            }
        }

        private void OnCancel(MwRocketResponse res)
        {
            Change("Wait");
        }

        private void OnTake(MwRocketResponse res)
        {
            Stats.AddStat("TakeBetWin", res.Bet?.Win ?? 0);
            Change("Wait");
        }

        // The jackpot wins of this place that the server's answers carry (the report's "RTP with JP").
        private void OnGameEvent(PGameEvent ev)
        {
            if (ev.Jackpot?.Place == _place)
            {
                Stats.AddStat("EventJackpotSum", ev.Jackpot.Amount);
            }
            if (ev.GlobalJackpot?.Place == _place)
            {
                Stats.AddStat("EventJackpotGlobalSum", ev.GlobalJackpot.Amount);
            }
        }

        private void Lose()
        {
            Stats.AddStat("BetLose");
            Change("Wait");
        }

        private void Change(string state)
        {
            _state = state;
            Stats.StartTimed("CurrentState", state);
        }
    }
}
