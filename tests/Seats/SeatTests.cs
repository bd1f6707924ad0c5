/*
 * Plays seat 1 either against the demo game started from the launcher or against a scene of seats
 * alone whose round state the test sets. StartSeats installs a fresh GameModel with the Server
 * class as RocketGameClient, puts the round in the bet phase and loads a scene with the mouse
 * device manager and the seats. Round then sets State and tells each player FSM listed in
 * playerfsms. StartDemo instead boots the launcher with --demo and waits in wall-clock time until
 * the main and seat FSMs are Ready. The tests click and then read the seat FSM's state and P1
 * model values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using RocketGame;
using SolreTec;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Seats
{
    // Seat 1 of the game scene's seats, played with its mouse buttons (console keys Q = first, A = second): in demo
    // mode from the start, and over the seats alone with the round state set by the test.
    [Collection("Engine")]
    public class SeatTests
    {
        // The round server's answers to a seat: accepts bets and cancels, pays takes at the round's kf.
        internal class Server : IGameClientRequester<MwRocketRequest>
        {
            /// <summary>
            /// One answer per request: a PlaceBet is accepted with BetId 7 for the asked bet and
            /// place, a TakeBet wins at the current State's KfValue. With neither, the answer only
            /// carries Ok; with both, the take's bet replaces the placed one.
            /// </summary>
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
                    // The stake is fixed at 2 and Win uses integer division: kf 150 gives 300 /
                    // 100 = 3, kf 110 gives 220 / 100 = 2.
                    res.Bet = new MwBet { Place = place, Bet = 2, BetId = r.TakeBet.BetId, Kf = kf, Win = 2 * kf / 100, Status = MwBetStatus.Win };
                }
                return Observable.Return(new MwResponse { ResponseRocket = res });
            }
        }

        /// <summary>
        /// Read through Settings.Model on each use, so after StartSeats installs a new model the
        /// helpers see that one.
        /// </summary>
        private static DynamicModel Model => Settings.Model;

        private static FSM Fsm => Model.Get<FSM>("P1PlayerFsm");

        internal static void StartSeats(long balance = 1000, Action<Transform> more = null)
        {
            EngineHost.Reset();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = new GameModel(new Dictionary<string, object> { { "MaxPlayerCount", 8 } });
            Model.Set("RocketGameClient", new Server());
            Model.Set("DeviceAvailable", true);
            // With balance 1000 the seat shows 10.00, as SeatShowsItsBetAndBalanceAndACashInPopup
            // checks, so amounts are in hundredths.
            Model.Set("P1BalanceReal", balance);
            Model.Set("P1BalanceOffset", 0L);
            // Set before the scene is built; if playerfsms is still missing, the empty default
            // list means no FSM is told.
            Round(PEventGameState.Bet, 100);
            // Runs when the scene loads: the mouse device manager, the seats under root, then any
            // extras the test adds through more.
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
            // A kf of 100 is a multiplier of 1: the demo test checks Win = bet * Kf / 100.
            Model.Set("State", new MwGameState { Status = status, KfValue = kf });
            // Each seat FSM is told only after State is set, so it reads the new round; two frames
            // then let the seats act on it.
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

        // From the start in demo mode: the device selector, the game client with its demo server, the game scene.
        internal static void StartDemo()
        {
            EngineHost.Reset();
            // Cleared so that an FSM left over from an earlier test cannot satisfy the wait on
            // Ready below.
            Settings.Fsm = null;
            Settings.GlobalModel = new SimpleModel();
            // A static flag; without the reset the selector would carry the state of an earlier
            // test into this one.
            DevicePlatformSelector.alreadyInit = false;
            global::Host.Scenes.Args = new[] { "--demo" };
            global::Host.Scenes.RegisterAll();
            EngineHost.RegisterScene("LauncherPin", () =>
            {
                global::Host.Scenes.AddGameClient();
                global::Host.Scenes.Add<DevicePlatformSelector>("Devices");
            });
            SceneManager.LoadScene("LauncherPin");
            EngineHost.Step(0.1f);
            SceneManager.LoadScene(CommonUtils.SceneSelectGameLoad);
            // Needs more than 3000 between EndTime and CurrentTime: with EndTime 6000 and
            // CurrentTime 2500 there are 3500 and the wait ends, while exactly 3000 keeps it
            // going. That margin leaves time for the test's clicks before bets close.
            Until(() => Settings.Fsm?.CurrentStateName == "Ready" && Fsm?.CurrentStateName == "Ready" && RoundIs(PEventGameState.Bet)
                && Model.Get<MwGameState>("State").EndTime - Model.Get<MwGameState>("State").CurrentTime > 3000);
        }

        /// <summary>
        /// A missing State compares as null, giving false instead of throwing.
        /// </summary>
        internal static bool RoundIs(PEventGameState status) => Model.Get<MwGameState>("State")?.Status == status;

        // Steps the frames (the game's init counts wall-clock time) until the condition holds; sleepMs 100 runs the
        // rounds in real time (while a scene's init waits).
        internal static void Until(Func<bool> done, double maxSeconds = 30, int sleepMs = 2)
        {
            // The limit is wall-clock time: each pass steps 0.1 s of game time and sleeps sleepMs,
            // so 30 real seconds can cover far more game seconds.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < maxSeconds)
            {
                EngineHost.Step(0.1f);
                Thread.Sleep(sleepMs);
            }
            // Asserted after the loop, so a timeout fails here with the condition still false.
            Assert.True(done());
        }

        [Fact]
        public void DemoSeatBetsTakesTheWinInTheFlightAndLosesWhenNotTaken()
        {
            StartDemo();
            Click(KeyCode.Q);
            Click(KeyCode.Q);
            // The bet is read after the two Q presses and the balance before A places the bet, so
            // both are the values the round uses.
            var bet = Model.GetInt("P1Bet");
            var start = Model.GetLong("P1Balance");
            Click(KeyCode.A);
            Until(() => Fsm.CurrentStateName == "Wait");
            // Placing the bet lowers P1Balance by the stake before the round starts.
            Assert.Equal(start - bet, Model.GetLong("P1Balance"));

            // Waits for kf 110 or more, so the take pays more than the stake.
            Until(() => RoundIs(PEventGameState.Play) && Model.Get<MwGameState>("State").KfValue >= 110);
            Assert.Equal(EPilotPlayerStateType.Play, Model.Get<EPilotPlayerStateType>("P1Status"));
            Click(KeyCode.A);
            Until(() => Fsm.CurrentStateName == "TakeWin");
            var won = Model.Get<MwBet>("P1PilotBet");
            Assert.True(won.Kf >= 110);
            // Integer arithmetic: a bet of 10 at Kf 125 gives 1250 / 100 = 12.
            Assert.Equal(bet * won.Kf / 100, won.Win);
            Assert.Contains("_tWin: " + GameUtils.GetFormattedValueString(won.Win, Model.GetString("P1Currency")), EngineHost.Screen());
            Until(() => RoundIs(PEventGameState.Bet) && Fsm.CurrentStateName == "Ready");
            Assert.Equal(start - bet + won.Win, Model.GetLong("P1Balance"));

            // This bet is never taken, so the crash ends it in Lose and the balance drops by a
            // second stake.
            Click(KeyCode.A);
            Until(() => Fsm.CurrentStateName == "Lose");
            Until(() => RoundIs(PEventGameState.Bet));
            Assert.Equal(start - 2 * bet + won.Win, Model.GetLong("P1Balance"));
            Assert.Equal(MwBetStatus.Lose, Model.Get<MwBet>("P1PilotBet").Status);
        }

        [Fact]
        public void DemoBetThatTheServerHoldsComesBackToItsSeatAfterARestartAndIsTaken()
        {
            StartDemo();
            // The server's flags would let the idle UFO fly at once in any flight without bets.
            Settings.GlobalModel.Set("IdleUfoConfig", "0;0;0;100;100");
            Settings.GlobalModel.Set("IdleUfoEnable", true);
            Click(KeyCode.A);
            Until(() => Fsm.CurrentStateName == "Wait");
            var bet = Model.Get<MwBet>("P1PilotBet");

            // The game's own answer restarts the game: the scene reloads and the seat starts without a bet.
            var main = Object.FindObjectOfType<RocketGame.FsmMain.RocketGameMain>();
            // The restart is queued on the demo's local server as a pilot event, the same path as
            // the server's own events.
            Object.FindObjectOfType<LocalServerRocket>().PilotEvent.Enqueue(new PPilotEvent { Restart = new PPilotEventRestart() });
            // Sleeping 100 ms per frame lets real time pass for the reloaded scene's init; the
            // wait gives up after 10 s.
            Until(() => Object.FindObjectOfType<RocketGame.FsmMain.RocketGameMain>() != main && Fsm?.CurrentStateName == "Ready", 10, 100);
            Assert.Null(Model.Get<MwBet>("P1PilotBet"));

            // The flight starts with the server's current bets: the seat has its bet again and takes it; no idle UFO.
            Until(() => Fsm.CurrentStateName == "Play", 20, 100);
            // The same BetId shows the seat got back the bet the server held, not a new one.
            Assert.Equal(bet.BetId, Model.Get<MwBet>("P1PilotBet").BetId);
            Assert.Equal(EPilotPlayerStateType.Play, Model.Get<EPilotPlayerStateType>("P1Status"));
            // The true argument includes inactive objects, so the UFO is found even when it is
            // hidden.
            Assert.False(Object.FindObjectOfType<UFODrop>(true).IsPlaying);
            Click(KeyCode.A);
            Until(() => Fsm.CurrentStateName == "TakeWin");
            Assert.Equal(bet.BetId, Model.Get<MwBet>("P1PilotBet").BetId);
            Assert.False(Object.FindObjectOfType<UFODrop>(true).IsPlaying);
        }

        [Fact]
        public void CancelInTheBetPhaseGivesTheBetBackAndACrashLosesTheWaitingBet()
        {
            StartSeats();
            // Bet, then cancel within the bet phase: the seat is back in Ready with the full 1000.
            Click(KeyCode.A);
            Click(KeyCode.A);
            Assert.Equal("Ready", Fsm.CurrentStateName);
            Assert.Equal(1000, Model.GetLong("P1Balance"));

            // A third press bets again; the Win state then crashes the round, the waiting bet
            // loses and 1 comes off the balance.
            Click(KeyCode.A);
            Round(PEventGameState.Win, 100);
            Assert.Equal("Lose", Fsm.CurrentStateName);
            Assert.Equal(999, Model.GetLong("P1Balance"));
        }

        [Fact]
        public void SeatShowsItsBetAndBalanceAndACashInPopup()
        {
            StartSeats();
            Assert.Contains("_tBalance: 10.00", EngineHost.Screen());
            Assert.Contains("_tBet: 0.01", EngineHost.Screen());
            // A balance event for place 1 adds seat 1's cash-in popup; Single also fails if more
            // than one popup is shown.
            Settings.Invoke("OnGameEvent", new PGameEvent { Balance = new PGameEventBalance { Place = 1, Amount = 500 } });
            Steps(2);
            var popup = Object.FindObjectsOfType<SolreTec.Common.GameComponents.GameEvent.Popup.APlayerPopup>().Single();
            Assert.Equal(SolreTec.Common.GameComponents.GameEvent.EGameEventType.CashIn, popup.PopupType);
            Assert.Contains("Cash in", EngineHost.Screen());
        }

        [Fact]
        public void BetAboveTheBalanceShowsTheErrorUntilAButton()
        {
            // With a balance of 0 any bet is above it, so the first A ends in the error state.
            StartSeats(0);
            Click(KeyCode.A);
            Assert.Equal("Error", Fsm.CurrentStateName);
            Assert.Equal("Not enough balance", Model.GetString("P1Error"));
            Assert.True(Model.GetBool("P1ErrorVisible"));

            // Any button press clears the error; Q is used here.
            Click(KeyCode.Q);
            Assert.Equal("Ready", Fsm.CurrentStateName);
            Assert.False(Model.GetBool("P1ErrorVisible"));
        }

        [Fact]
        public void DoublePressTogglesAutoplayAndLongPressScrollsTheBets()
        {
            StartSeats();
            // A pressed one frame after Q while Q is still down counts as the double press that
            // toggles autoplay.
            EngineHost.PressKey(KeyCode.Q);
            Steps(1);
            EngineHost.PressKey(KeyCode.A);
            Steps(1);
            EngineHost.ReleaseKey(KeyCode.Q);
            EngineHost.ReleaseKey(KeyCode.A);
            Steps(1);
            Assert.True(Model.GetBool("P1AutoPlay"));
            Assert.True(Object.FindObjectsOfType<RocketGame.UI.AutoPlayEnabler>().Single(a => a.Index == 1).tAuto.gameObject.activeSelf);
            // In 35 frames, 3.5 s of game time, autoplay places a bet by itself, so the seat waits
            // and the balance has dropped.
            Steps(35);
            Assert.Equal("Wait", Fsm.CurrentStateName);
            Assert.Equal(998, Model.GetLong("P1Balance"));

            // A fresh start so autoplay and the bet index from the first half do not carry over.
            StartSeats();
            EngineHost.PressKey(KeyCode.Q);
            Steps(1);
            // Over a second of real time passes while Q is down, so the frames after it see a long
            // press.
            Thread.Sleep(1100);
            Steps(6);
            EngineHost.ReleaseKey(KeyCode.Q);
            Steps(1);
            // An index of 3 or more shows the long press moved through several bets.
            Assert.True(Model.GetInt("P1BetIndex") >= 3);
        }
    }
}
