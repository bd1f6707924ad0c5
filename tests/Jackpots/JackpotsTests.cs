/*
 * Tests the jackpot bar, the community and idle UFO drops, and the bets list of the game scene.
 * Load builds only the jackpot part of the scene on a fresh two-seat GameModel. StartGame
 * registers all host scenes and loads the full game scene over Server, a fake main client whose
 * answers supply round bets, names and game info. The tests then drive the model's event manager
 * directly, step the engine host in fixed frames, and read TextMeshPro children by object name to
 * check what is shown.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using RocketGame;
using RocketGame.UI.Jp;
using SolreTec;
using SolreTec.Common.GameComponents;
using SolreTec.Common.GameComponents.Stats;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.SystemSrc;
using SolreTec.RocketGame.PilotCommon;
using SolreTec.Common.Internal.Middleware;
using TMPro;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Jackpots
{
    [Collection("Engine")]
    public class JackpotsTests
    {
        // The game scene's jackpot part, built by the start's builder.
        private static void Load(System.Action<GameModel> before = null)
        {
            EngineHost.Reset();
            var model = new GameModel(new Dictionary<string, object> { { "MaxPlayerCount", 2 } });
            // The callback runs before the model becomes Settings.Model, so anything it sets is
            // already there when the scene first reads the model.
            before?.Invoke(model);
            Settings.Model = model;
            Settings.GlobalModel = new org.ElvoMex.Core.Model.SimpleModel();
            // The registered builder puts the jackpot part under a new "Game" object, and loading
            // the scene runs it.
            EngineHost.RegisterScene("Jackpots", () => global::Host.Scenes.BuildJackpots(new GameObject("Game").transform));
            SceneManager.LoadScene("Jackpots");
            // One frame lets the scene's components start.
            Step(1);
        }

        /// <summary>
        /// Runs the given number of frames of dt each; the default dt is 0.1 s, so 35 frames make
        /// 3.5 s.
        /// </summary>
        private static void Step(int frames, float dt = 0.1f)
        {
            for (var i = 0; i < frames; i++)
            {
                EngineHost.Step(dt);
            }
        }

        /// <summary>
        /// Returns the text of the first TMP_Text child whose object name matches. inactive decides
        /// whether inactive children are searched, and First throws if nothing matches.
        /// </summary>
        private static string Text(Component c, string name, bool inactive = false) =>
            c.GetComponentsInChildren<TMP_Text>(inactive).First(t => t.name == name).text;

        /// <summary>
        /// Every jackpot built here has a border of 1000, which formats as 10.00.
        /// </summary>
        private static PEventJackpot Jp(ulong id, string name, ulong value, uint order, PEventJackpotType type = PEventJackpotType.Default, ulong minBet = 0) =>
            new PEventJackpot { JackpotId = id, JackpotName = name, Accumulate = value, Border = 1000, Order = order, JpType = type, MinBet = minBet };

        [Fact]
        public void ServerJackpotsShowSortedAndFormattedAndAWinIsMarkedThenTheResetValue()
        {
            // Already there when the bar starts: the first fill is not held back by the win lock.
            Load(m => m.Set("Jackpots", new List<PEventJackpot>
            {
                Jp(3, "minor", 30000, 3), Jp(9, "global", 99999, 4, PEventJackpotType.Global), Jp(1, "grand", 123456, 1), Jp(2, "major", 5000, 2, minBet: 200),
            }));

            var bar = Object.FindObjectOfType<JackpotBar>();
            // Only active items are compared with the expected lists.
            var items = bar.GetListUI.Where(i => i.gameObject.activeSelf).ToList();
            // By Order, the global one put in the middle.
            Assert.Equal(new[] { "GRAND", "GLOBAL", "MAJOR", "MINOR" }, items.Select(i => Text(i, "_tName")));
            // Amounts are shown in hundredths: 123456 reads 1234.56, 99999 reads 999.99 and 5000
            // reads 50.00.
            Assert.Equal(new[] { "1234.56", "999.99", "50.00", "300.00" }, items.Select(i => Text(i, "_tValue")));
            // The min-bet marks: only MAJOR has a min bet, lit for the seats whose bet reaches it.
            Assert.True(Settings.Model.GetBool("MinBetPanelActive"));
            // Only MAJOR has a nonzero min bet, and only its item carries a min-bet panel.
            Assert.Equal(new[] { false, false, true, false }, items.Select(i => i.GetComponentInChildren<JpMinBetPlayerPanel>() != null));
            Step(1);
            // Seat 2's bet of 200 reaches MAJOR's min bet of 200, so Seat2 is the only lit mark.
            Settings.Model.Set("P2Bet", 200);
            var marks = items[2].GetComponentInChildren<JpMinBetPlayerPanel>().transform;
            Assert.Equal(new[] { false, true, false }, new[] { "Seat1", "Seat2", "Seat3" }.Select(n => marks.Find(n).gameObject.activeSelf));

            var fly = new List<object[]>();
            // Each star-flight request is recorded with its jackpot id, shop, client and amount;
            // the position is not kept.
            Settings.Model.EventManager.Bind<Vector3, PEventJackpot, string, PClient, long>("OnJackpotStarNeedFly",
                (pos, jp, shop, client, amount) => fly.Add(new object[] { jp.JackpotId, shop, client, amount }));

            // A local win on place 1 puts MAJOR in the Win state, keeps its value at 50.00 and
            // starts no star flight.
            Settings.Model.EventManager.Invoke("OnGameEvent", new PGameEvent { Jackpot = new PGameEventJackpot { Jackpot = Jp(2, "major", 5000, 2), Amount = 5000, Place = 1 } });
            Step(1);
            var major = items[2];
            Assert.Equal("50.00", Text(major, "_tValue"));
            Assert.Equal(EJackpotItemState.Win, major.GetComponentInChildren<JackpotItemView>().CurrentStateType);
            Assert.Empty(fly);

            // A refresh during the lock does not overwrite the win; after the win time the reset value shows.
            Settings.Model.Set("Jackpots", new List<PEventJackpot> { Jp(1, "grand", 1, 1), Jp(2, "major", 2, 2) });
            // The 3.5 s outlast the win time. MAJOR then shows its border of 1000 as 10.00, not
            // the refreshed accumulated value of 2.
            Step(35);
            Assert.Equal("10.00", Text(major, "_tValue"));
            Assert.Equal(EJackpotItemState.Ready, major.GetComponentInChildren<JackpotItemView>().CurrentStateType);

            // A global win from another shop on a mobile client raises exactly one star flight,
            // with the amount passed on as the long 99999.
            Settings.Model.EventManager.Invoke("OnGameEvent", new PGameEvent
            {
                GlobalJackpot = new PGameEventGlobalJackpot { Jackpot = Jp(9, "global", 99999, 4, PEventJackpotType.Global), Amount = 99999, ShopName = "Shop 7", ClientId = PClient.Mobile }
            });
            Assert.Equal(new object[] { 9UL, "Shop 7", PClient.Mobile, 99999L }, Assert.Single(fly));
            // The star flies from the item to the winner panel over the bets list, which then shows the win.
            var panel = Object.FindObjectOfType<JackpotBotPanelView>();
            // The winner panel's value stays empty until the star has arrived.
            Assert.Equal("", Text(panel, "_valueText"));
            // After 15 frames (1.5 s) the panel shows the shop, the upper-case name and the value.
            Step(15);
            Assert.Equal(new[] { "Shop 7", "GLOBAL", "999.99" }, new[] { "_playerNameText", "_nameText", "_valueText" }.Select(n => Text(panel, n)));

            // A jackpot id that matches no item on the bar starts no flight, so the one earlier
            // entry is still the only one.
            Settings.Model.EventManager.Invoke("OnGameEvent", new PGameEvent { Jackpot = new PGameEventJackpot { Jackpot = Jp(42, "none", 1, 1), Amount = 1 } });
            Assert.Single(fly);
        }

        [Fact]
        public void DemoSeatThreesCashOutWinsAJackpotThatTheBarAndTheSeatShow()
        {
            Tests.Seats.SeatTests.StartDemo();
            var model = Settings.Model;
            var events = new List<PGameEvent>();
            var shown = new List<(int, BetStatus, long)>();
            var fly = new List<long>();
            model.EventManager.Bind<PGameEvent>("OnGameEvent", events.Add);
            // Bet-log entries are kept as seat, status and value; the third argument is ignored.
            model.EventManager.Bind<int, BetStatus, long, long>("OnLogEvent", (seat, status, _, value) => shown.Add((seat, status, value)));
            model.EventManager.Bind<Vector3, PEventJackpot, string, PClient, long>("OnJackpotStarNeedFly", (_, _, _, _, amount) => fly.Add(amount));

            // Seat 3 (the demo server's jackpot place) bets and takes in the flight; the crash pays it a jackpot.
            Tests.Seats.SeatTests.Click(KeyCode.D);
            Tests.Seats.SeatTests.Until(() => Tests.Seats.SeatTests.RoundIs(PEventGameState.Play));
            // The second press comes only once the round is in Play, so the take happens during
            // the flight.
            Tests.Seats.SeatTests.Click(KeyCode.D);
            Tests.Seats.SeatTests.Until(() => events.Count > 0);
            Tests.Seats.SeatTests.Steps(1);

            var ev = Assert.Single(events);
            // The event holds either a local or a global jackpot; a global one is copied into a
            // PGameEventJackpot so both cases can be checked the same way.
            var won = ev.Jackpot ?? new PGameEventJackpot { Jackpot = ev.GlobalJackpot.Jackpot, Amount = ev.GlobalJackpot.Amount, Place = ev.GlobalJackpot.Place };
            Assert.Equal(3u, won.Place);
            var item = Object.FindObjectOfType<JackpotBar>().GetListUI.Single(i => i.JackpotId == won.Jackpot.JackpotId);
            Assert.Equal(EJackpotItemState.Win, item.GetComponentInChildren<JackpotItemView>().CurrentStateType);
            // The seat log must hold one entry for seat 3, with Jackpot or GlobalJackpot status to
            // match the kind of event, and the amount won.
            Assert.Equal((3, ev.Jackpot != null ? BetStatus.Jackpot : BetStatus.GlobalJackpot, won.Amount), Assert.Single(shown));
            // The global one is this cabinet's (its token): its star flies to the winner panel.
            Assert.Equal(ev.GlobalJackpot != null ? new[] { won.Amount } : new long[0], fly);
        }

        [Fact]
        public void CommunityJackpotHoldsTheWinnersShownBalanceUntilTheUfoTextReachesIt()
        {
            Load();
            var model = Settings.Model;
            // The global token "cabinet" matches the first community entry. The entry with token
            // "other" on place 2 must leave seat 2's offset at 0.
            GlobalModelFields.Token = ByteString.CopyFromUtf8("cabinet");
            model.Set("ActivePlayerIndexes", new List<int> { 1, 2 });
            model.Set("P1Anchor", new GameObject("P1Anchor").transform);
            model.Set("P2Anchor", new GameObject("P2Anchor").transform);
            model.SilentSet("P1BalanceReal", 1000L);
            // Seat 1's real and shown balances both start at 1000.
            model.Set("P1Balance", 1000L);

            var jackpots = new PGameEventCommunityJackpots();
            jackpots.Jackpots.Add(new PEventCommunityJackpot { Token = ByteString.CopyFromUtf8("cabinet"), Place = 1, Amount = 500 });
            jackpots.Jackpots.Add(new PEventCommunityJackpot { Token = ByteString.CopyFromUtf8("other"), Place = 2, Amount = 700 });
            // One event carries both entries; only the cabinet's entry, 500 on place 1, is
            // expected to start the UFO.
            model.EventManager.Invoke("OnGameEvent", new PGameEvent { CommunityJackpots = jackpots });

            var ufo = Object.FindObjectOfType<UFODrop>();
            Assert.True(ufo.IsPlaying);
            // While this UFO flies, the idle UFO is flagged as blocked.
            Assert.True(model.GetBool("IdleUfoBlockedByAnotherUfo"));

            // The server's new balance (with the win) arrives: the seat still shows the old one.
            model.SilentSet("P1BalanceReal", 1500L);
            // The shown balance is set to 1500 plus the offset. Reading back 1000 means the offset
            // is −500, which holds back exactly the amount won.
            model.Set("P1Balance", 1500L + model.GetLong("P1BalanceOffset"));
            Assert.Equal(1000L, model.GetLong("P1Balance"));
            Assert.Equal(0L, model.GetLong("P2BalanceOffset"));

            // After 100 frames (10 s) the text has reached the seat: the balance shows 1500, the
            // offset is back to 0 and the UFO has stopped.
            Step(100);
            Assert.Equal(1500L, model.GetLong("P1Balance"));
            Assert.Equal(0L, model.GetLong("P1BalanceOffset"));
            Assert.False(ufo.IsPlaying);
        }

        [Fact]
        public void IdleUfoFliesOnlyWhenTheFlagAllowsAndNoSeatHasABet()
        {
            Load(m => m.Set("ActivePlayerIndexes", new List<int> { 1 }));
            var model = Settings.Model;
            // Passing true also finds the UFO while its object is inactive.
            var ufo = Object.FindObjectOfType<UFODrop>(true);
            var play = new MwGameState { Status = PEventGameState.Play, KfValue = 500 };

            model.EventManager.Invoke("OnStateChanged", play);
            // Before the flag and the config are set, a Play state does not start the UFO.
            Assert.False(ufo.IsPlaying);

            // Server flag "idle_ufo_football": min;max mult; seconds between; min kf; chance %.
            Settings.GlobalModel.Set("IdleUfoConfig", "0;0;0;400;100");
            Settings.GlobalModel.Set("IdleUfoEnable", true);
            // An accepted bet on a seat keeps the UFO grounded even with the flag on.
            model.Set("PilotPlayerBets", new List<MwBet> { new MwBet { Status = MwBetStatus.Accept } });
            model.EventManager.Invoke("OnStateChanged", play);
            Assert.False(ufo.IsPlaying);

            model.Set("PilotPlayerBets", new List<MwBet>());
            // A kf of 300 is below the configured minimum of 400, so nothing flies; the play state
            // at kf 500 is above it and starts the UFO.
            model.EventManager.Invoke("OnStateChanged", new MwGameState { Status = PEventGameState.Play, KfValue = 300 });
            Assert.False(ufo.IsPlaying);
            model.EventManager.Invoke("OnStateChanged", play);
            Assert.True(ufo.IsPlaying);
            Step(100);
            // After the flight, the bottom text, searched among inactive children, reads "No
            // bets".
            Assert.Equal("No bets", Text(ufo, "_bottomText", true));
            Assert.False(ufo.IsPlaying);
        }

        // The main client's part for the game scene: round bets of this cabinet (device 1) and two others, and
        // names only when asked for.
        private class Server : FakeMainClient
        {
            /// <summary>
            /// Counts name lookups, so a test can check that names were fetched only once.
            /// </summary>
            public int NameRequests;
            /// <summary>
            /// Client flags sent with game info; the list is empty unless a test adds to it.
            /// </summary>
            public List<PClientFlag> Flags = new();
            public MwGameState State = new() { Status = PEventGameState.Play, KfValue = 150, UniqueId = 3, CurrentTime = 1000, EndTime = 9000 };

            public Server()
            {
                // Every request made through the fake client is answered by Respond.
                Answer = Respond;
            }

            /// <summary>
            /// A names request gets only device names, each "Bob" plus its device id. Any other
            /// request gets the current State and three fixed round bets, plus game info only when
            /// the request asks for it.
            /// </summary>
            private MwResponse Respond(MwRequest req)
            {
                var res = Empty();
                if (req.Names != null)
                {
                    NameRequests++;
                    res.DeviceNames = new PDeviceNames();
                    res.DeviceNames.DeviceIds.AddRange(req.Names.DeviceIds.Select(d => new PDeviceId { ClientId = d.ClientId, DeviceId = d.DeviceId, Name = "Bob" + d.DeviceId }));
                    return res;
                }
                // Device 1 on the pilot client is this cabinet's own bet. Device 501 on mobile has
                // bet 200, and device 502 has won 600.
                res.ResponseRocket = new MwRocketResponse
                {
                    GameState = State,
                    GameInfo = req.RequestRocket?.RequestGameInfo == true ? new MwGameInfo { AvailableBets = new[] { 100, 200 }, Messages = new List<string>(), Flags = Flags } : null,
                    History = new long[0],
                    RoundBets = new[]
                    {
                        new MwRoundBet { ClientId = PClient.Pilot, DeviceId = 1, Place = 1, Bet = 100 },
                        new MwRoundBet { ClientId = PClient.Mobile, DeviceId = 501, Place = 2, Bet = 200, CreatedTime = 1 },
                        new MwRoundBet { ClientId = PClient.Pilot, DeviceId = 502, Place = 3, Bet = 300, Win = 600, CreatedTime = 2, WinTime = 5 },
                    },
                };
                return res;
            }
        }

        // The game scene as the start builds it, run until the bets list shows count rows.
        private static List<RocketGame.UI.ABot> StartGame(Server server, int count, System.Action loaded = null)
        {
            EngineHost.Reset();
            // Settings.Fsm is cleared and the fake server installed as MainGameClient before the
            // scene loads, so the scene's client talks to this server.
            Settings.Fsm = null;
            GlobalModelFields.MainGameClient = server;
            global::Host.Scenes.RegisterAll();
            SceneManager.LoadScene(global::Host.Scenes.GameScene);
            // One step runs before loaded, so handlers bound there are in place before any rows
            // are filled.
            EngineHost.Step(0.05f);
            loaded?.Invoke();
            var rows = Object.FindObjectOfType<RocketGame.UI.BotListPool>().GetListUI;
            // The init waits 3 s of wall-clock time.
            for (var i = 0; i < 300 && rows.Count(r => r.gameObject.activeSelf) < count; i++)
            {
                EngineHost.Step(0.05f);
                // Sleeping 20 ms per try lets wall-clock time pass for that wait; 300 tries allow
                // about 6 s of sleep.
                System.Threading.Thread.Sleep(20);
            }

            // Only active rows are returned; the pool can also hold inactive ones.
            return rows.Where(r => r.gameObject.activeSelf).ToList();
        }

        [Fact]
        public void OtherPlayersBetsShowWithoutTheOwnDeviceOnceTheirNamesAreFetched()
        {
            var server = new Server();
            var drops = new List<string>();
            // The drop handler is bound inside loaded, before the list fills, so the first drop
            // cannot be missed.
            var shown = StartGame(server, 2, () => Settings.Model.EventManager.Bind<long, string, string>("OnManDropEvent", (win, _, name) => drops.Add(name + " " + win)));
            // The cabinet's own device 1 does not appear; the two other players are listed as
            // Bob502, then Bob501.
            Assert.Equal(new[] { "Bob502", "Bob501" }, shown.Select(r => Text(r, "_tName")));
            // The winner shows its win of 600 as 6.00, and the other shows its bet of 200 as 2.00.
            Assert.Equal(new[] { "6.00", "2.00" }, shown.Select(r => Text(r, "_tValue")));
            Assert.Equal(new[] { "Win", "Bet" }, shown.Select(r => Text(r, "_tStatus")));
            // Across all the polls so far there has been exactly one names request.
            Assert.Equal(1, server.NameRequests);
            // The other player who cashed out during the flight drops a man, once (the list is polled again).
            for (var i = 0; i < 60; i++)
            {
                EngineHost.Step(0.05f);
            }
            // Another 60 steps (3 s) of polling still produce only one drop, for Bob502 with its
            // 600 win.
            Assert.Equal(new[] { "Bob502 600" }, drops);
        }

        [Fact]
        public void FakeLocalBotsFillTheListUpToTheServersMaxWhenItsFlagAllows()
        {
            // Betting, 5 s into the round; the server's client flags allow 5 bets in the list.
            var server = new Server
            {
                State = new MwGameState { Status = PEventGameState.Bet, UniqueId = 4, StartTime = 0, CurrentTime = 5000, EndTime = 9000 },
                Flags = { new() { Key = "enable_local_bot", Value = "on" }, new() { Key = "max_bots", Value = "5" } },
            };
            try
            {
                // StartGame waits until five rows are active.
                StartGame(server, 5);
                for (var i = 0; i < 60; i++)
                {
                    EngineHost.Step(0.05f);
                }
                var shown = Object.FindObjectOfType<RocketGame.UI.BotListPool>().GetListUI.Where(r => r.gameObject.activeSelf).ToList();
                Assert.Equal(5, shown.Count);
                // The two other players fill two rows, and three fake local bots whose names start
                // with "ID" fill the rest up to max_bots: 2 + 3 = 5.
                Assert.Equal(3, shown.Count(r => Text(r, "_tName").StartsWith("ID")));
                Assert.Equal(3, Settings.Model.GetList<RoundBetInfo>("BotsFakeLocal").Count);
            }
            finally
            {
                // The flags from this server end up in CylarelConfig.Instance, which outlives the
                // test, so they are reset in finally.
                CylarelConfig.Instance.ResetFlags();
            }
        }
    }
}
