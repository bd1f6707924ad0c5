/*
 * Drives the football game scene through the round test server and the seat harness, stepping the
 * engine host in fixed ticks and checking runner animation, pitch movement, trick-time effects,
 * drops, quality switching and the jackpot bar. Each test sets the football game in CommonUtils
 * before any scene is built. The constructor subscribes to Unity's log so that every error or
 * exception mentioning RocketFootball is collected, and Dispose unsubscribes, resets the selected
 * game and fails the test if anything was collected. Private fields are read through Field by
 * reflection. Server states are pushed either directly as MwGameState or as protobuf responses
 * passed through the rocket middleware converter.
 */
using System.Reflection;
using org.ElvoMex.Core;
using RocketFootball.Effects;
using RocketFootball.Gameplay;
using RocketFootball.UI.State;
using SolreTec;
using SolreTec.Common.Internal.Middleware;
using TMPro;
using UnityEngine;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Football
{
    [Collection("Engine")]
    public class FootballTests : System.IDisposable
    {
        /// <summary>
        /// Collects error and exception messages that mention RocketFootball, and Dispose checks
        /// that none were logged; xUnit creates a new instance for each test, so the list starts
        /// empty every time.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _errors = new();

        public FootballTests()
        {
            // Subscribing in the constructor means errors logged while LoadFootball or StartSeats
            // builds the scene are caught as well.
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            // The handler is removed before the assert, because a failing Assert.Empty throws and
            // would otherwise leave it attached to the static log event for later tests.
            Application.logMessageReceived -= OnLog;
            // Later tests in the shared collection then start from Unknown rather than Football.
            CommonUtils.CurrentSelectedGame = EGameType.Unknown;
            // A logged RocketFootball error fails the test here even when all of the test's own
            // asserts passed.
            Assert.Empty(_errors);
        }

        private void OnLog(string message, string stack, LogType type)
        {
            // Only errors and exceptions count, and only when the message contains RocketFootball,
            // so warnings and messages from other code do not fail the tests.
            if ((type == LogType.Exception || type == LogType.Error) && message.Contains("RocketFootball"))
            {
                _errors.Add(message);
            }
        }

        /// <summary>
        /// Reads a non-public instance field by name, walking from the runtime type up through each
        /// base type, because DeclaredOnly sees only the fields of the exact type being searched. A
        /// private field of a base class is found at the level that declares it. If no type in the
        /// chain has the field, default is returned and the caller gets null or zero rather than an
        /// error here. The cast throws if the stored value is not a T.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            return default;
        }

        /// <summary>
        /// This is the round harness returned by StartGame; State and Flight push through it, so
        /// LoadFootball must run before either of them.
        /// </summary>
        private Tests.Round.RoundTests.Server _server;

        // The game scene as the code selects it for the football game, its round from the test's server.
        private void LoadFootball()
        {
            // The selection has to be in place before StartGame builds the scene.
            CommonUtils.CurrentSelectedGame = EGameType.Football;
            _server = Tests.Round.RoundTests.StartGame();
        }

        /// <summary>
        /// Pushes a state whose round starts at 1000 ms and whose current time is elapsedMs later;
        /// for elapsedMs 8000 the current time is 9000. Every state pushed here has the same end
        /// time of 99000.
        /// </summary>
        private void State(PEventGameState status, long kf, long elapsedMs)
        {
            _server.Push(new MwGameState { Status = status, KfValue = kf, StartTime = 1000, CurrentTime = 1000 + elapsedMs, EndTime = 99000 });
        }

        /// <summary>
        /// Steps the engine in 0.05 s ticks until the float sum reaches seconds. Because of
        /// rounding in the repeated additions, the number of ticks is about seconds / 0.05 and can
        /// be one more than that.
        /// </summary>
        private static void Run(float seconds)
        {
            for (var t = 0f; t < seconds; t += 0.05f)
            {
                EngineHost.Step(0.05f);
            }
        }

        [Fact]
        public void RoundMovesTheRunnerWithTheKfAndStopsItAtTheCrash()
        {
            LoadFootball();
            // The runner's Animator sits on a child of FootballCharView; its speed and bools are
            // what this test reads as the runner's progress and pose.
            var runner = Object.FindObjectOfType<FootballCharView>().GetComponentInChildren<Animator>();
            // The first child of the moving container stands for the pitch; its local position
            // shows whether the pitch scrolls.
            var chunk = Object.FindObjectOfType<MovingObjectsContainerView>().transform.GetChild(0);
            var kf = Object.FindObjectOfType<MainKfFootball>();
            // On a wide screen the camera keeps the scene's horizontal field of view (90 degrees).
            var camera = Object.FindObjectOfType<RocketFootball.Tools.CameraHorizontalFOVAdjustment>().GetComponent<Camera>();
            // The FOV check below only holds on a screen wider than an aspect of 1.3.
            Assert.True(camera.aspect > 1.3f);
            // Unity converts the 90° horizontal angle into the vertical field of view for this
            // aspect, and the comparison is made to 2 decimal places.
            Assert.Equal(Camera.HorizontalToVerticalFieldOfView(90f, camera.aspect), camera.fieldOfView, 2);
            // The round spends a few frames in betting at kf 100 before any flight state arrives.
            State(PEventGameState.Bet, 100, 0);
            Run(0.2f);

            // Joining 8 s into the flight: the runner's progress jumps to 8/32 and keeps growing with the round.
            State(PEventGameState.Play, 180, 8000);
            EngineHost.Step(0.05f);
            // The range matches 1 + 8/32 = 1.25, with a little headroom for the single 0.05 s step
            // taken after the join.
            Assert.InRange(runner.speed, 1.25f, 1.26f);
            Assert.True(runner.GetBool("Idle_Chasing"));
            var before = chunk.localPosition;
            // This state comes half a second later with a higher kf, and Run then gives the view
            // about that much time.
            State(PEventGameState.Play, 190, 8500);
            Run(0.5f);
            // The model's MainKfView key holds the latest kf pushed, 190.
            Assert.Equal(190L, Settings.Model.GetLong("MainKfView"));
            // A speed above 1.26 shows that progress kept growing after the join, not only that it
            // jumped once.
            Assert.True(runner.speed > 1.26f);
            Assert.NotEqual(before, chunk.localPosition);

            // The crash: the runner falls, the pitch stops, the lose kf shows the last value; progress eases to 0.
            State(PEventGameState.Win, 195, 9000);
            EngineHost.Step(0.05f);
            Assert.True(runner.GetBool("To_Mistake"));
            // The position is captured right after the crash frame and must still be the same 1.5
            // s later.
            var stopped = chunk.localPosition;
            Run(1.5f);
            Assert.Equal(stopped, chunk.localPosition);
            // By then the runner's speed has settled at exactly 1, to 3 decimals.
            Assert.Equal(1f, runner.speed, 3);
            // _tbLoseKf is private on MainKfFootball, so it is read through Field.
            var lose = Field<TMP_Text>(kf, "_tbLoseKf");
            Assert.True(lose.gameObject.activeSelf);
            // The lose text uses TextMeshPro's mspace rich-text tag, which gives each character a
            // fixed advance.
            Assert.Contains("<mspace=", lose.text);
        }

        [Fact]
        public void TrickTimeStartsAndStopsTheEffects()
        {
            LoadFootball();
            // The effect objects and their private targets are looked up once, so the same
            // instances are read before and after trick time.
            var move = Object.FindObjectOfType<PositionTrickTimeEffect>().transform;
            var stars = Field<Coffee.UIExtensions.UIParticle>(Object.FindObjectOfType<UIParticlesScaleOnProgressTrickTimeEffect>(), "_targetParticles");
            var sparks = Field<ParticleSystem>(Object.FindObjectOfType<TrickEffectParticleEmissionRateController>(), "_particleSystem");
            var trickKf = Field<TMP_Text>(Object.FindObjectOfType<MainKfFootball>(), "_tbTrickKf");
            // A Play state 3 s into the round at kf 150 puts the game in flight before trick time
            // starts.
            State(PEventGameState.Play, 150, 3000);
            Run(0.2f);

            // Trick time is started here by invoking the event directly; the server's freestyle
            // path is covered by the test below.
            Settings.Invoke("OnStartTrickTime");
            // The rotation shake swings to both sides in turn.
            var rotate = Object.FindObjectOfType<RotateTrickTimeEffect>().transform;
            bool left = false, right = false;
            for (var i = 0; i < 12; i++)
            {
                EngineHost.Step(0.05f);
                // localEulerAngles.z is reported in 0–360, so a swing one way reads above 180 and
                // the other way reads between 0.01 and 180. The 12 steps of 0.05 s (0.6 s) must
                // show both.
                left |= rotate.localEulerAngles.z > 180f;
                right |= rotate.localEulerAngles.z is > 0.01f and < 180f;
            }
            Assert.True(left && right);
            // Once trick time has started, the position effect sits at (0, 40, 0), within 0.01.
            Assert.True(Vector3.Distance(new Vector3(0, 40, 0), move.localPosition) < 0.01f);
            Assert.True(trickKf.gameObject.activeSelf);
            Assert.True(Object.FindObjectOfType<FootballCharView>().GetComponentInChildren<Animator>().GetBool("Trick_Time"));
            // A progress of 0.25 is expected to give a sparks emission multiplier of 10 and a
            // stars scale of 2.5, both to 3 decimals.
            Settings.Invoke("OnFootballTrickProgressChanged", 0.25f);
            Assert.Equal(10f, sparks.emission.rateOverTimeMultiplier, 3);
            Assert.Equal(2.5f, stars.scale, 3);

            // A failed trick: the effects ease back and the trick counter goes at once.
            Settings.Invoke("OnStopTrickTime", false);
            Run(0.4f);
            Assert.True(move.localPosition.magnitude < 0.01f);
            Assert.False(trickKf.gameObject.activeSelf);
            // The stars scale goes back to 1 and the Trick_Time bool is cleared.
            Assert.Equal(1f, stars.scale, 3);
            Assert.False(Object.FindObjectOfType<FootballCharView>().GetComponentInChildren<Animator>().GetBool("Trick_Time"));
        }

        // A server state as the converter makes it: the flight and the football round's freestyle window.
        private void Flight(PEventGameState status, ulong kf, long now, long windowStart)
        {
            // The pilot part runs from 1000 to 99000 with now as its current time. Its Value is
            // unsigned, unlike the long kf that State uses.
            var state = new PPilotState { GameState = status, Value = kf, StartTime = 1000, CurrentTime = now, EndTime = 99000 };
            // The freestyle window lasts 3000 ms from windowStart, so a window starting at 4000
            // ends at 7000. Its final kf is 300.
            var window = new PFootballFreestyle { StartTime = windowStart, EndTime = windowStart + 3000, CurrentTime = now, FinalKf = 300 };
            // One client response carries both the pilot part and the football part. The converter
            // turns it into middleware form, and only its rocket game state is pushed to the test
            // server.
            var response = new PClientResponse
            {
                Pilot = new PPilotGameResponse { State = state },
                Football = new PFootballGameResponse { State = new PFootballState { Freestyle = window } },
            };
            _server.Push(new SolreTec.Common.Internal.Client.MiddlewareConverterRocket().ToResponse(response).ResponseRocket.GameState);
            // Each pushed state gets about 0.2 s of steps before the caller asserts.
            Run(0.2f);
        }

        [Fact]
        public void ServersFreestyleWindowIsTrickTimeThatEndsWithTheAddedKfOrFailsAtTheCrash()
        {
            LoadFootball();
            var kf = Object.FindObjectOfType<MainKfFootball>();
            var trickKf = Field<TMP_Text>(kf, "_tbTrickKf");
            var added = Field<TMP_Text>(kf, "_tbTrickAddedKf");
            var runner = Object.FindObjectOfType<FootballCharView>().GetComponentInChildren<Animator>();
            var progress = new System.Collections.Generic.List<float>();
            // Every progress value the game raises is recorded, so the test can check exactly what
            // was sent during the window.
            Settings.Model.EventManager.Bind<float>("OnFootballTrickProgressChanged", progress.Add);

            // At 3000 the current time is still before the window start of 4000, so no trick
            // counter is shown.
            Flight(PEventGameState.Play, 150, 3000, 4000);
            Assert.False(trickKf.gameObject.activeSelf);
            Flight(PEventGameState.Play, 160, 4000, 4000);
            // At 5500 the window from 4000 to 7000 is half done: (5500 − 4000) / 3000 = 0.5.
            Flight(PEventGameState.Play, 190, 5500, 4000);
            Assert.True(trickKf.gameObject.activeSelf);
            Assert.True(runner.GetBool("Trick_Time"));
            // Only two values are expected, 0 from the state at 4000 and 0.5 from the state at
            // 5500; no others may have been raised.
            Assert.Equal(new[] { 0f, 0.5f }, progress);

            // The window ends in the flight: the trick succeeded, the kf it added shows.
            Flight(PEventGameState.Play, 230, 7000, 4000);
            // At 7000 the window has reached its end while the round is still in Play.
            Assert.False(runner.GetBool("Trick_Time"));
            Assert.True(added.gameObject.activeSelf);
            // The added kf text begins with a plus sign.
            Assert.StartsWith("+", added.text);

            // The next window is cut by the crash: the trick fails, nothing is added.
            Flight(PEventGameState.Play, 260, 8000, 8000);
            Assert.True(trickKf.gameObject.activeSelf);
            // The Win state at 9000 falls inside that window.
            Flight(PEventGameState.Win, 270, 9000, 8000);
            Assert.False(trickKf.gameObject.activeSelf);
            Assert.False(added.gameObject.activeSelf);
            Assert.False(runner.GetBool("Trick_Time"));
        }

        [Fact]
        public void PlayersTakeFliesACupToThatSeatsAnchor()
        {
            // The game type is set before StartSeats so that the seat harness builds the football
            // display.
            CommonUtils.CurrentSelectedGame = EGameType.Football;
            Tests.Seats.SeatTests.StartSeats(1000, global::Host.Scenes.BuildFootballDisplay);
            Tests.Seats.SeatTests.Click(KeyCode.Q);
            Tests.Seats.SeatTests.Click(KeyCode.A);
            // After the key presses and a Play round at kf 250, no cup has been spawned yet.
            Tests.Seats.SeatTests.Round(PEventGameState.Play, 250);
            Assert.Null(Object.FindObjectOfType<RocketFootball.Drop.FootballDropPlayer>());

            // A second press of A during the flight is what spawns the cup.
            Tests.Seats.SeatTests.Click(KeyCode.A);
            var cup = Object.FindObjectOfType<RocketFootball.Drop.FootballDropPlayer>();
            Assert.NotNull(cup);
            // Its sound plays on the football sound manager, whose per-sound volume the game sets.
            var sound = Object.FindObjectOfType<RocketFootball.Tools.BasicSoundManagerFootball>().transform.Find("cup_gold").GetComponent<AudioSource>();
            Assert.True(sound.isPlaying);
            // The volume event addresses the sound by its child name, cup_gold, and the assert
            // reads 0.5 back from that AudioSource.
            Settings.Invoke("OnSoundManagerSetVolume", "cup_gold", 0.5f);
            Assert.Equal(0.5f, sound.volume);
            // After 14 seat steps the cup has reached the P1Anchor transform stored in the model,
            // to within 0.01.
            Tests.Seats.SeatTests.Steps(14);
            var anchor = Settings.Model.Get<Transform>("P1Anchor");
            Assert.True(Vector3.Distance(anchor.position, cup.transform.position) < 0.01f);
            // After 40 more steps the cup's object is inactive.
            Tests.Seats.SeatTests.Steps(40);
            Assert.False(cup.gameObject.activeSelf);
        }

        [Fact]
        public void GiftBallDropsOntoAListedSeatAndGoesWhenTheSeatLeavesTheList()
        {
            CommonUtils.CurrentSelectedGame = EGameType.Football;
            Tests.Seats.SeatTests.StartSeats(1000, global::Host.Scenes.BuildFootballDisplay);
            // Seat 1 is the only active player index before any gifts arrive.
            Settings.Model.Set("ActivePlayerIndexes", new System.Collections.Generic.List<int> { 1 });
            // The server's gift list as the game client hands its answer on: converted, to the game's client.
            var converter = new SolreTec.Common.Internal.Client.MiddlewareConverterRocket();
            // The client is built on the same Settings.Model, so the responses it handles reach
            // the model the scene reads. Its other two arguments are null here.
            var client = new SolreTec.RocketGame.InternalRocket.RocketGameClient(Settings.Model, null, converter, PModule.PGamesPilot, null);
            // Builds one PGift for each place id and hands the list to ResponseHandle through the
            // converter, in the form of a server answer. Called with no arguments, it sends an
            // empty list.
            void Gifts(params uint[] places)
            {
                var gifts = new PGifts();
                gifts.Gifts.AddRange(System.Linq.Enumerable.Select(places, p => new PGift { PlaceId = p }));
                client.ResponseHandle(converter.ToResponse(new PClientResponse { Gifts = gifts }));
            }
            Gifts(1);
            var ball = Object.FindObjectOfType<RocketFootball.Drop.FootballDropBallPlayer>();
            // Twelve steps after the gift for seat 1, the ball is parented to P1Anchor and both P1
            // ball flags are set.
            Tests.Seats.SeatTests.Steps(12);
            Assert.Equal(Settings.Model.Get<Transform>("P1Anchor"), ball.transform.parent);
            Assert.True(Settings.Model.GetBool("P1NewBallDropped") && Settings.Model.GetBool("P1NewBallShow"));

            // An empty list takes seat 1 out of the gifts; within 5 steps the ball is hidden and
            // P1NewBallDropped is cleared.
            Gifts();
            Tests.Seats.SeatTests.Steps(5);
            Assert.False(ball.gameObject.activeSelf);
            Assert.False(Settings.Model.GetBool("P1NewBallDropped"));
        }

        [Fact]
        public void QualityLevelTogglesTheHighQualityObjectsAndPicksTheVolumeProfile()
        {
            CommonUtils.CurrentSelectedGame = EGameType.Football;
            // Level 0 is set before the seats start, so the scene is built at low quality.
            QualitySettings.SetQualityLevel(0);
            try
            {
                Tests.Seats.SeatTests.StartSeats(1000, global::Host.Scenes.BuildFootballDisplay);
                // Passing true makes FindObjectOfType include inactive objects, which is needed
                // because the toggler's object is inactive at level 0.
                var crowd = Object.FindObjectOfType<RocketFootball.Gameplay.Quality.QualitySettingsGOToggler>(true).gameObject;
                var volume = Object.FindObjectOfType<UnityEngine.Rendering.Volume>();
                Assert.False(crowd.activeSelf);
                Assert.Equal("Low", volume.profile.name);
                // No engine step happens between the level change and the asserts, so the object
                // toggle and the profile swap must take effect at once.
                QualitySettings.SetQualityLevel(2);
                Assert.True(crowd.activeSelf);
                Assert.Equal("High", volume.profile.name);
            }
            finally
            {
                // QualitySettings is global, so level 2 is restored whatever happens, for the
                // tests that follow.
                QualitySettings.SetQualityLevel(2);
            }
        }

        [Fact]
        public void JackpotBarPutsTheGlobalJackpotInTheMiddleAndShowsAWin()
        {
            CommonUtils.CurrentSelectedGame = EGameType.Football;
            Tests.Seats.SeatTests.StartSeats(1000, global::Host.Scenes.BuildFootballDisplay);
            // Builds a jackpot named "jp" plus its id, with an accumulated value of 1000 times the
            // id; id 3 gives "jp3" and 3000.
            PEventJackpot Jp(ulong id, PEventJackpotType type, string key = "") =>
                new() { JackpotId = id, JackpotName = "jp" + id, Accumulate = 1000 * id, JpType = type, JpKey = key };
            var mini = Jp(1, PEventJackpotType.Default);
            // Only the mini jackpot has a border; the last assert reads it back after the win.
            mini.Border = 500;
            // The bar hid itself without jackpots; it shows again on the next refresh that finds its items.
            for (var i = 0; i < 2; i++)
            {
                // A new list is built on each pass, so the second Set stores a different instance
                // from the first.
                Settings.Model.Set("Jackpots", new System.Collections.Generic.List<PEventJackpot>
                    { mini, Jp(2, PEventJackpotType.Global, "cjp"), Jp(3, PEventJackpotType.Default) });
            }
            var bar = Object.FindObjectOfType<RocketFootball.UI.Jp.JackpotBarFootball>();
            Assert.True(Settings.Model.GetBool("JackpotPanelActive"));
            // The items come out in the order 1, 2, 3, with the global jackpot 2 already in the
            // middle.
            Assert.Equal(new ulong[] { 1, 2, 3 }, bar.GetListUI.ConvertAll(i => i.JackpotId));
            // Only the global item has its private _globalView active.
            Assert.Equal(new[] { false, true, false }, bar.GetListUI.ConvertAll(i => Field<Component>(i, "_globalView").gameObject.activeSelf));

            Settings.Invoke("OnGameEvent", new PGameEvent { Jackpot = new PGameEventJackpot { Jackpot = mini, Amount = 7000 } });
            // Two steps after a 7000 win on the mini jackpot, the first item is in the Win state.
            Tests.Seats.SeatTests.Steps(2);
            var view = Field<RocketFootball.UI.Jp.JackpotItemViewFootball>(bar.GetListUI[0], "_currentView");
            Assert.Equal(RocketFootball.UI.Jp.EJackpotItemStateFootball.Win, view.CurrentStateType);
            // Thirty-one more steps and it is back to Ready.
            Tests.Seats.SeatTests.Steps(31);
            Assert.Equal(RocketFootball.UI.Jp.EJackpotItemStateFootball.Ready, view.CurrentStateType);
            // After the win the item shows the jackpot's value after the win (its border), not its id.
            Assert.Equal(GameUtils.GetFormattedValueString(500), Field<TMPro.TMP_Text>(view, "_tValue").text);
        }
    }
}
