using System;
using System.Collections.Generic;
using System.Threading;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using RocketGame;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Seats
{
    // Seat 1 of the game scene's seats, played with its mouse buttons (console keys Q = first, A = second).
    [Collection("Engine")]
    public class SeatTests
    {
        // The round server's answers to a seat: accepts bets and cancels, pays takes at the round's kf.
        internal class Server : IGameClientRequester<MwRocketRequest>
        {
            public IObservable<MwResponse> Request(MwRocketRequest r, MwRequest request = null, bool addConnection = true,
                int place = 0, bool forceSubscribe = false)
            {
                var res = new MwRocketResponse { GameStatus = MwResponseGameStatus.Ok };
                if (r.PlaceBet != null)
                {
                    res.Bet = new MwBet { Place = place, Bet = r.PlaceBet.Bet, BetId = 7, Status = MwBetStatus.Accept };
                }
                if (r.TakeBet != null)
                {
                    var kf = Settings.Model.Get<MwGameState>("State").KfValue;
                    res.Bet = new MwBet { Place = place, Bet = 2, BetId = r.TakeBet.BetId, Kf = kf, Win = 2 * kf / 100, Status = MwBetStatus.Win };
                }
                return Observable.Return(new MwResponse { ResponseRocket = res });
            }
        }

        private static DynamicModel Model => Settings.Model;

        private static FSM Fsm => Model.Get<FSM>("P1PlayerFsm");

        internal static void StartSeats(long balance = 1000, Action<Transform> more = null)
        {
            EngineHost.Reset();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = new GameModel(new Dictionary<string, object> { { "MaxPlayerCount", 8 } });
            Model.Set("RocketGameClient", new Server());
            Model.Set("DeviceAvailable", true);
            Model.Set("P1BalanceReal", balance);
            Model.Set("P1BalanceOffset", 0L);
            Round(PEventGameState.Bet, 100);
            EngineHost.RegisterScene("Seats", () =>
            {
                global::Host.Scenes.Add<MouseDeviceManager>("Devices");
                var root = global::Host.Scenes.Obj("Seats").transform;
                global::Host.Scenes.BuildSeats(root);
                more?.Invoke(root);
            });
            SceneManager.LoadScene("Seats");
            Steps(5);
        }

        // What the main FSM's states do on a server state: the round state in the model, then every seat told.
        internal static void Round(PEventGameState status, long kf)
        {
            Model.Set("State", new MwGameState { Status = status, KfValue = kf });
            Model.GetList("playerfsms", new List<FSM>()).ForEach(f => f.Invoke("OnStateChanged"));
            Steps(2);
        }

        internal static void Steps(int n, float dt = 0.1f)
        {
            for (var i = 0; i < n; i++)
            {
                EngineHost.Step(dt);
            }
        }

        internal static void Click(KeyCode key)
        {
            EngineHost.PressKey(key);
            Steps(1);
            EngineHost.ReleaseKey(key);
            Steps(2);
        }

        [Fact]
        public void SeatBetsInTheBetPhaseAndTakesTheWinDuringTheFlight()
        {
            StartSeats();
            Assert.Equal("Ready", Fsm.CurrentStateName);
            Click(KeyCode.Q);
            Assert.Equal(2, Model.GetInt("P1Bet"));

            Click(KeyCode.A);
            Assert.Equal("Wait", Fsm.CurrentStateName);
            Assert.Equal(998, Model.GetLong("P1Balance"));

            Round(PEventGameState.Play, 250);
            Assert.Equal(EPilotPlayerStateType.Play, Model.Get<EPilotPlayerStateType>("P1Status"));
            Click(KeyCode.A);
            Assert.Equal("TakeWin", Fsm.CurrentStateName);
            Assert.Equal(1003, Model.GetLong("P1Balance"));
            Assert.Equal(MwBetStatus.Win, Model.Get<MwBet>("P1PilotBet").Status);

            Round(PEventGameState.Bet, 100);
            Assert.Equal("Ready", Fsm.CurrentStateName);
        }

        [Fact]
        public void UntakenBetIsLostAtTheCrashAndACancelledBetComesBack()
        {
            StartSeats();
            Click(KeyCode.A);
            Click(KeyCode.A);
            Assert.Equal("Ready", Fsm.CurrentStateName);
            Assert.Equal(1000, Model.GetLong("P1Balance"));

            Click(KeyCode.A);
            Round(PEventGameState.Play, 120);
            Round(PEventGameState.Lose, 130);
            Assert.Equal("Lose", Fsm.CurrentStateName);
            Assert.Equal(999, Model.GetLong("P1Balance"));
            Assert.Equal(MwBetStatus.Lose, Model.Get<MwBet>("P1PilotBet").Status);
        }

        [Fact]
        public void BetAboveTheBalanceShowsTheErrorUntilAButton()
        {
            StartSeats(0);
            Click(KeyCode.A);
            Assert.Equal("Error", Fsm.CurrentStateName);
            Assert.Equal("Not enough balance", Model.GetString("P1Error"));
            Assert.True(Model.GetBool("P1ErrorVisible"));

            Click(KeyCode.Q);
            Assert.Equal("Ready", Fsm.CurrentStateName);
            Assert.False(Model.GetBool("P1ErrorVisible"));
        }

        [Fact]
        public void DoublePressTogglesAutoplayAndLongPressScrollsTheBets()
        {
            StartSeats();
            EngineHost.PressKey(KeyCode.Q);
            Steps(1);
            EngineHost.PressKey(KeyCode.A);
            Steps(1);
            EngineHost.ReleaseKey(KeyCode.Q);
            EngineHost.ReleaseKey(KeyCode.A);
            Steps(1);
            Assert.True(Model.GetBool("P1AutoPlay"));
            Steps(35);
            Assert.Equal("Wait", Fsm.CurrentStateName);
            Assert.Equal(998, Model.GetLong("P1Balance"));

            StartSeats();
            EngineHost.PressKey(KeyCode.Q);
            Steps(1);
            Thread.Sleep(1100);
            Steps(6);
            EngineHost.ReleaseKey(KeyCode.Q);
            Steps(1);
            Assert.True(Model.GetInt("P1BetIndex") >= 3);
        }
    }
}
