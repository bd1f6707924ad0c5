using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using org.ElvoMex.Core;
using RocketGame.UI.State;
using SolreTec;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using TMPro;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Round
{
    [Collection("Engine")]
    public class RoundTests
    {
        // The main client's part: answers each request with the round state the test holds.
        internal class Server : FakeMainClient
        {
            /// <summary>
            /// Starts in Bet with KfValue 0 and the fixed id 7.
            /// </summary>
            public MwGameState State = Status(PEventGameState.Bet, 0);
            public long[] History = { 150, 320, 110 };

            public Server()
            {
                // Adds game info only when the request asks for it.
                Answer = req => Response(req.RequestRocket?.RequestGameInfo == true);
            }

            /// <summary>
            /// Builds on Empty() with the held state and history, an empty round bet list and, when
            /// info is set, bets 100 and 200.
            /// </summary>
            public MwResponse Response(bool info = false)
            {
                var res = Empty();
                res.ResponseRocket = new MwRocketResponse
                {
                    GameState = State,
                    History = History,
                    RoundBets = new MwRoundBet[0],
                    GameInfo = info ? new MwGameInfo { AvailableBets = new[] { 100, 200 }, Messages = new List<string> { "hi" }, Flags = new List<PClientFlag>() } : null,
                };
                return res;
            }

            // The server pushes a new state, as the game client hands it on.
            public void Push(MwGameState state)
            {
                // Stored first, so later requests also get the pushed state.
                State = state;
                ClientHandler.ResponseHandle(Response());
            }
        }

        /// <summary>
        /// Every state has id 7 and a 1000 to 6000 time window.
        /// </summary>
        private static MwGameState Status(PEventGameState status, long kf, bool turbo = false) => new()
        {
            Status = status, KfValue = kf, IsTurbo = turbo, UniqueId = 7, CurrentTime = 1000, EndTime = 6000,
        };

        internal static Server StartGame()
        {
            EngineHost.Reset();
            // Cleared so that MainState reads null until the new scene's FSM exists.
            Settings.Fsm = null;
            var server = new Server();
            GlobalModelFields.MainGameClient = server;
            global::Host.Scenes.RegisterAll();
            SceneManager.LoadScene(CommonUtils.SceneSelectGameLoad);
            // Waits up to 6 s of wall time; it does not fail if Ready never comes.
            RunRealTime(() => MainState == "Ready", 6);
            return server;
        }

        private static void Run(float seconds)
        {
            // Run(1) takes about ten steps of 0.1 s each.
            for (var t = 0f; t < seconds; t += 0.1f)
            {
                EngineHost.Step(0.1f);
            }
        }

        // The init and disconnect waits of the code count wall-clock time.
        private static void RunRealTime(Func<bool> until, double maxSeconds)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // Returns as soon as until holds or maxSeconds passes; callers assert on the outcome
            // afterwards.
            while (!until() && clock.Elapsed.TotalSeconds < maxSeconds)
            {
                EngineHost.Step(0.05f);
                System.Threading.Thread.Sleep(50);
            }
        }

        private static string MainState => Settings.Fsm?.CurrentStateName;

        [Fact]
        public void DemoRoundRunsInitReadyPlayLoseReadyAndPrependsTheCrashKfToTheHistory()
        {
            EngineHost.Reset();
            Settings.Fsm = null;
            // No main client is installed; under --demo, the Boot scene adds the game client that
            // runs the round locally.
            GlobalModelFields.MainGameClient = null;
            global::Host.Scenes.Args = new[] { "--demo" };
            global::Host.Scenes.RegisterAll();
            EngineHost.RegisterScene("Boot", () => global::Host.Scenes.AddGameClient());
            SceneManager.LoadScene("Boot");
            EngineHost.Step(0.05f);
            SceneManager.LoadScene(CommonUtils.SceneSelectGameLoad);

            var states = new List<string>();
            List<long> before = null, after = null;
            long crashKf = 0;
            var countdown = false;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // Ends after 25 s, or once a countdown was seen and more than three states have been
            // recorded with Ready last.
            while (clock.Elapsed.TotalSeconds < 25 && !(countdown && states.Count > 3 && states.Last() == "Ready"))
            {
                EngineHost.Step(0.2f);
                System.Threading.Thread.Sleep(50);
                var state = MainState;
                if (state == "Play")
                {
                    // Overwritten on every Play frame, so it holds the last history before the
                    // crash.
                    before = Settings.Model.GetList<long>("History").ToList();
                }
                // Counts only after Lose has filled after. The timer must start with a nonzero
                // digit, for example "textTimer: 4.8".
                countdown |= after != null && System.Text.RegularExpressions.Regex.IsMatch(EngineHost.Screen(), @"textTimer: [1-9]\.\d");
                if (state != null && state != states.LastOrDefault())
                {
                    states.Add(state);
                    if (state == "Lose")
                    {
                        // Read in the first frame whose state is Lose.
                        crashKf = Settings.Model.Get<MwGameState>("State").KfValue;
                        after = Settings.Model.GetList<long>("History").ToList();
                    }
                }
            }

            // Init goes to Ready, which goes on to Play at once when the round already flies.
            Assert.Equal("Init", states[0]);
            Assert.Equal(new[] { "Play", "Lose", "Ready" }, states.SkipWhile(s => s != "Play").Take(3));
            Assert.True(countdown);
            // KF is in hundredths, so 100 means 1.00x.
            Assert.True(crashKf >= 100);
            // The crash KF is prepended and the oldest entry drops out. For example, [150,320,110]
            // with a crash at 245 becomes [245,150,320].
            Assert.Equal(new[] { crashKf }.Concat(before.Take(before.Count - 1)), after);
            var strip = UnityEngine.Object.FindObjectOfType<RocketGame.UI.HistoryListAnim>().GetComponentsInChildren<TMP_Text>();
            // Each KF is divided by 100 and shown with two decimals, for example 245 as "2.45x".
            Assert.Equal(after.Select(kf => $"{kf / 100m:0.00}x"), strip.Select(t => t.text).Take(after.Count));
        }

        [Fact]
        public void MainKfShowsTheKfOfTheServerTickAndTurboStartsWhenTheServerSays()
        {
            var server = StartGame();
            server.Push(Status(PEventGameState.Play, 100));
            Run(0.5f);
            server.Push(Status(PEventGameState.Play, 123));
            Run(1);
            var text = UnityEngine.Object.FindObjectOfType<MainKf>().GetComponentInChildren<TMP_Text>(true);
            // 36 × 0.66 = 23.76 is the monospace width; KF 123 shows as 1 . 23x.
            var mspace = 36f * .66f;
            Assert.Equal($"<mspace={mspace}>1</mspace>.<mspace={mspace}>23x</mspace>", text.text);
            Assert.Equal("Play", MainState);

            // The turbo flag alone moves Play to PlayTurbo.
            server.Push(Status(PEventGameState.Play, 130, turbo: true));
            Run(0.5f);
            Assert.Equal("PlayTurbo", MainState);
            Assert.True(Settings.Model.GetBool("HyperSpeedState"));

            // A Win status at KF 900 takes the main FSM to Lose and clears hyper speed.
            server.Push(Status(PEventGameState.Win, 900));
            Run(0.5f);
            Assert.Equal("Lose", MainState);
            Assert.False(Settings.Model.GetBool("HyperSpeedState"));
        }

        [Fact]
        public void SilentServerSendsTheGameToDisconnectAndARestartEventReloadsTheScene()
        {
            var server = StartGame();
            var main = UnityEngine.Object.FindObjectOfType<RocketGame.FsmMain.RocketGameMain>();
            // A Restart event with empty balances.
            server.ClientHandler.ResponseHandle(new MwResponse
            {
                Balances = new RepeatedField<PBalance>(),
                GameEvent = new PGameEvent { Restart = new PGameEventRestart() },
            });
            Run(0.5f);
            var reloaded = UnityEngine.Object.FindObjectOfType<RocketGame.FsmMain.RocketGameMain>();
            Assert.NotNull(reloaded);
            // A different RocketGameMain instance shows that the scene was reloaded.
            Assert.NotSame(main, reloaded);
            Assert.Equal(global::Host.Scenes.GameScene, Settings.GlobalModel.GetString("ReturnGameScene"));

            // A Disconnect scene that does nothing, so that loading it can be observed.
            EngineHost.RegisterScene("Disconnect", () => { });
            server.Silent = true;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            RunRealTime(() => SceneManager.GetActiveScene().name == "Disconnect", 14);
            Assert.Equal("Disconnect", SceneManager.GetActiveScene().name);
            // The switch must take between 6.5 and 14 s of wall time.
            Assert.InRange(clock.Elapsed.TotalSeconds, 6.5, 14);
        }
    }
}
