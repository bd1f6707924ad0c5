/*
 * Simulates a crash-style rocket round server inside Unity. A coroutine cycles each round through
 * Bet, Play and Win phases, updating the coefficient, the bots, the history and the jackpots,
 * while RequestHandle answers client requests against the same fields. Player bets, cancels and
 * cash-outs change balances through the inherited Balances store, and each is accepted only in its
 * matching phase. During play the round state is pushed every tick through the callback registered
 * in Start; request responses carry the same state plus at most one queued event and the jackpot
 * list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Internal;
using SolreTec;
using SolreTec.Common.Internal.LocalServer;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace RocketGame
{
    /// <summary>
    /// Round state lives in the public fields below and is shared by the request handlers and the
    /// phase coroutines; BetStateLive replaces Bets and Bots with empty stores at the start of
    /// every round.
    /// </summary>
    public class LocalServerRocket : AGameLocalServer
    {
        [Header("TEST")]
        [SerializeField]
        private float _betStateTimeSec = 5f;
        [SerializeField]
        private ulong _timeFromStart = 50;
        [SerializeField]
        private string _format = "{Value:pt(cur,0.01)}FUN";
        
        /// <summary>
        /// Percent chance that a winning bet triggers a jackpot: a roll of 1..100 must reach 100 -
        /// _jpRate, so 100 always passes and 30 passes 31 times in 100.
        /// </summary>
        [SerializeField]
        private int _jpRate = 100;
        /// <summary>
        /// Only bets from this place can win a jackpot; zero or below lets every place qualify.
        /// </summary>
        [SerializeField]
        private int _jpPlace = 3;
        /// <summary>
        /// x is the base play time in seconds and y scales the random part in GetRandomPlayTime.
        /// </summary>
        [SerializeField]
        private Vector2 _randomTimeFly = new Vector2(10, 11);
        /// <summary>
        /// When false, StateLive exits at once and rounds never advance.
        /// </summary>
        [SerializeField]
        private bool _enableState = true;
        [Space]
        [SerializeField]
        [Range(0f, 3f)]
        private int _rocketSkin;
        
        [Space]
        [Header("ReadOnly")]
        public ulong Id;
        public PEventGameState State;
        /// <summary>
        /// StartTime and EndTime are in CurrentTime milliseconds, and their meaning changes with
        /// the phase.
        /// </summary>
        public long StartTime;
        public long EndTime;
        /// <summary>
        /// Coefficient in hundredths: 100 means 1.00x and 250 means 2.50x. Payouts are stake *
        /// Value / 100.
        /// </summary>
        public ulong Value;
        /// <summary>
        /// Player bets of the current round, keyed by bet id.
        /// </summary>
        public GameDataHoldRuntime<ulong, PPilotBet> Bets = new GameDataHoldRuntime<ulong, PPilotBet>();
        public GameDataHoldRuntime<ulong, PPilotBot> Bots = new GameDataHoldRuntime<ulong, PPilotBot>();
        /// <summary>
        /// Jackpots keyed 1..6, filled by InitJp on the first pilot request that finds the store
        /// empty.
        /// </summary>
        public GameDataHoldRuntime<ulong, PEventJackpot> Jackpots = new GameDataHoldRuntime<ulong, PEventJackpot>();
        /// <summary>
        /// Last ten final coefficients, newest first.
        /// </summary>
        public List<long> History = new List<long>();
        /// <summary>
        /// Pending jackpot and final-bonus events. Each pilot response takes at most one, so
        /// several queued events go out across several requests.
        /// </summary>
        public Queue<PPilotEvent> PilotEvent = new Queue<PPilotEvent>();

        /// <summary>
        /// Set by SetInfo; SendState invokes it on every Play tick and at the crash.
        /// </summary>
        private System.Action _updateStateCallback;
        /// <summary>
        /// Milliseconds since game start, refreshed every frame in Update; all phase timing
        /// compares against it.
        /// </summary>
        private long _currentTime;
        private List<uint> _betValues;
        private ulong _eventId;
        /// <summary>
        /// Never reset between rounds, so bet ids stay unique for the component's lifetime; the
        /// first accepted bet gets id 1.
        /// </summary>
        private ulong _betId;
        private List<uint> _bets = new List<uint>() { 100, 200, 500, 1000, 2000, 5000, 10000 };
        /// <summary>
        /// Ten bot records reused every round: BetStateLive overwrites their Bet, Win and CreatedAt
        /// instead of creating new objects.
        /// </summary>
        private List<PPilotBot> _botsData = new List<PPilotBot>()
        {
            new PPilotBot() { Id = 1 },
            new PPilotBot() { Id = 2 },
            new PPilotBot() { Id = 3 },
            new PPilotBot() { Id = 4 },
            new PPilotBot() { Id = 5 },
            new PPilotBot() { Id = 6 },
            new PPilotBot() { Id = 7 },
            new PPilotBot() { Id = 8 },
            new PPilotBot() { Id = 9 },
            new PPilotBot() { Id = 10 },
        };

        public long CurrentTime => _currentTime;

        #region Unity

        private void Start()
        {
            // Registers UpdateState as the push callback and the fixed bet list as the bots' stake
            // choices. StateLive waits 2 s before the first round, so these are set by the time
            // bots read them.
            SetInfo(UpdateState, _bets);
            
            // Init
            for (int i = 0; i < 10; i++)
            {
                // Seeds history with ten coefficients from 2.00x to 14.99x; integer Random.Range
                // excludes 1500.
                InsertHistory((ulong)Random.Range(200, 1500));
            }
            
            // Applies the current setting at once, which may deactivate the object and stop the
            // round coroutine.
            OnLocalServerEnableChanged();
            GlobalModel.EventManager.Bind("OnLocalServerEnableChanged", OnLocalServerEnableChanged);
        }

        private void OnEnable()
        {
            // Each activation starts a new round loop. OnDisable stops all coroutines, so loops
            // from earlier activations do not keep running.
            StartCoroutine(StateLive());
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        private void OnDestroy()
        {
            GlobalModel.EventManager.UnBind("OnLocalServerEnableChanged", OnLocalServerEnableChanged);
        }

        private void OnLocalServerEnableChanged()
        {
            // Deactivating stops rounds through OnDisable; reactivating restarts them through
            // OnEnable, beginning with the next Id.
            gameObject.SetActive(GlobalModel.GetBool("LocalServerEnable", false));
        }

        #endregion
        
        #region LocalServer

        protected override void Update()
        {
            base.Update();
            // Stored in whole milliseconds.
            _currentTime = (int)(Time.time * 1000);
        }
        
        /// <summary>
        /// Each part of the request is handled independently, so one request can carry balances,
        /// OTP and pilot actions. A GameTcpException thrown by a pilot action leaves this method,
        /// and no response is returned.
        /// </summary>
        public override PClientResponse RequestHandle(PClientRequest request)
        {
            if (request == null)
            {
                throw new System.NullReferenceException("Request null");
            };
            
            var res = new PClientResponse()
            {
                Status = PStatus.Ok,
            };

            // Balances are included only when PlayersCount is present.
            if (request.PlayersCount != null)
            {
                res.Balances.AddRange(Balances.Balances.LoadAllData().Values);
            }

            HandleOtpRequest(request, res);
            HandlePilotRequest(request, res);
            
            return res;
        }

        private void HandleOtpRequest(PClientRequest request, PClientResponse response)
        {
            if (request.Otp != null)
            {
                // Answers any OTP request with an empty OTP object.
                response.Device = new PDevice()
                {
                    Otp = new PMobileOTP()
                };
            }
        }
        
        private void HandlePilotRequest(PClientRequest request, PClientResponse response)
        {
            if (request.Pilot == null)
            {
                return;
            }

            response.Pilot = new PPilotGameResponse();
            
            // Actions run in the fixed order Bet, UnBet, Info, Take.
            if (request.Pilot.Bet != null)
            {
                HandleBet(response.Pilot, request.Pilot.Bet);
            }

            if (request.Pilot.UnBet != null)
            {
                HandleUnBet(response.Pilot, request.Pilot.UnBet);
            }

            if (request.Pilot.Info != null)
            {
                // info
                InsertInfo(response.Pilot);
            }

            // Кеш выдачи и карман
            if (request.Pilot.Take != null)
            {
                Take(response.Pilot, request.Pilot.Take);
            }

            // Filled after the actions so the returned state, bots and current bets include this
            // request's changes.
            InsertDataInResponse(response);

            if (PilotEvent.Count > 0)
            {
                // Only one queued event goes out per response.
                response.Pilot.Event = PilotEvent.Dequeue();
            }
            // Jackpots are created lazily here. Until the first pilot request, BoostJp finds no
            // jackpots to grow.
            if (Jackpots.LoadAllData().Count == 0)
            {
                InitJp();
            }

            response.Pilot.Jackpots = new PEventJackpots();
            response.Pilot.Jackpots.Jackpots.AddRange(Jackpots.LoadAllData().Values);
        }

        private void HandleBet(PPilotGameResponse res, PPilotBet bet)
        {
            // Bets are accepted only during the Bet phase.
            if (State != PEventGameState.Bet)
            {
                throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");
            }
            
            var balance = Balances.Balances.LoadData(bet.Place);
            
            // A stake larger than the place's balance is rejected before any debit.
            if (balance.Value < bet.Bet)
            {
                throw new GameTcpException<PPilotStatus>(PPilotStatus.InsufficientBalance, "");
            }
            
            // The stake is taken now and comes back only through UnBet or as part of the Take
            // payout.
            Balances.ChangeBalance(balance.Place, -(long)bet.Bet);
            _betId++;

            // The request's bet object itself is completed and stored, then echoed back.
            bet.Id = _betId;
            bet.StateId = Id;
            bet.Status = PPilotBetStatus.Accept;
            
            res.Bet = bet;
            Bets.SaveData(_betId, bet);
        }
        
        private void HandleUnBet(PPilotGameResponse res, PPilotUnBet unbet)
        {
            if (State != PEventGameState.Bet)
            {
                throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");
            }
            
            var balance = Balances.Balances.LoadData(unbet.Place);
            // The refund uses the stored bet's amount, credited to the place named in the cancel
            // request.
            var bet = Bets.LoadData(unbet.Id);
            Bets.RemoveData(unbet.Id);
            
            bet.Status = PPilotBetStatus.Cancel;
            Balances.ChangeBalance(balance.Place, (long)bet.Bet);
        }

        private void Take(PPilotGameResponse res, PPilotTake take)
        {
            // Cash-out is allowed only during the Play phase.
            if (State != PEventGameState.Play)
            {
                throw new GameTcpException<PPilotStatus>(PPilotStatus.WrongState, "");
            }

            var bet = Bets.LoadData(take.Id);
            var balance = Balances.Balances.LoadData(take.Place);

            if (bet.Id != take.Id)
            {
                throw new GameTcpException<PPilotStatus>(PPilotStatus.Error, "bet.Id != take.Id");
            }

            // Payout uses the coefficient at the moment of the request: Value 250 with a 1000
            // stake gives 2500, with integer division truncating any remainder.
            var winValue = Value * bet.Bet / 100;
            
            // A Win above zero also makes the bet eligible for RandomJp at the crash.
            bet.Win = winValue;
            bet.Kf = Value;
            bet.StateId = Id;
            
            bet.Status = PPilotBetStatus.Win;

            // increment balances
            res.Bet = bet;
            Bets.SaveData(bet.Id, bet);
            Balances.ChangeBalance(balance.Place, (long)winValue);
        }

        private void InsertInfo(PPilotGameResponse res)
        {
            // Language, skin and version are fixed; only the format and the skin index come from
            // inspector fields.
            res.Info = new PPilotInfo()
            {
                Language = "en",
                Skin = PPilotSkin.Submarine,
                Version = 1,
                ValueFormat = _format,
                CustomSkin = new PPilotCustomSkin()
                {
                    Background = _rocketSkin,
                    RocketSkin = _rocketSkin
                }
            };
            res.Info.Bets.AddRange(_bets);
        }
        
        private void UpdateState()
        {
            // Push path: builds a fresh response holding only state data, with no actions or
            // events, and hands it to OnReceiveEvent listeners.
            PClientResponse res = new PClientResponse();
            res.Pilot = new PPilotGameResponse();
            
            InsertDataInResponse(res);
            OnReceiveEvent.Invoke(res);
        }
        
        private void InsertDataInResponse(PClientResponse response)
        {
            response.Status = PStatus.Ok;
            response.Pilot.Status = PPilotStatus.Ok;
            
            response.Pilot.State = GetState();
            response.Pilot.History.AddRange(History);
            response.Pilot.Bots.AddRange(Bots.LoadAllData().Values);
            response.Pilot.CurrentBets = new PPilotCurrentBets();
            response.Pilot.CurrentBets.Bets.AddRange(Bets.LoadAllData().Values);
        }

        #endregion
        
        #region State

        /// <summary>
        /// Must run before the first Bet phase: bots draw stakes from values, and CheckFinalBonus
        /// uses its minimum.
        /// </summary>
        public void SetInfo(System.Action callback, List<uint> values)
        {
            _updateStateCallback = callback;
            _betValues = values;
        }

        private IEnumerator StateLive()
        {
            if (!_enableState)
            {
                yield break;
            }
            
            // Initial delay before the first round.
            yield return new WaitForSeconds(2f);
            
            while(true)
            {
                
                // A new round id is set before the Bet phase, so bets placed during it get this id
                // as StateId.
                Id++;

                // Phases run strictly in sequence; each yield waits for the nested coroutine to
                // finish.
                yield return BetStateLive();
                yield return PlayStateLive();
                yield return WinStateLive();
            }
        }

        private IEnumerator BetStateLive()
        {
            Queue<PPilotBot> botsQueue = new Queue<PPilotBot>();
            
            try
            {
                State = PEventGameState.Bet;
                StartTime = CurrentTime;
                EndTime = CurrentTime + (long)(_betStateTimeSec * 1000f);
                Value = 0;
                Bets = new GameDataHoldRuntime<ulong, PPilotBet>();
                Bots = new GameDataHoldRuntime<ulong, PPilotBot>();
                
                // Shuffles the bots by a random sort key so they join in a different order each
                // round.
                botsQueue = new Queue<PPilotBot>(_botsData.OrderBy(b => Random.Range(0, 10000)));
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
            
            // One bot joins per 0.39 s tick until the phase ends. If there are fewer ticks than
            // bots, the remaining bots sit out the round.
            while (CurrentTime < EndTime)
            {
                try
                {
                    if (botsQueue.Count > 0)
                    {
                        var bot = botsQueue.Dequeue();
                        bot.Bet = _betValues[Random.Range(0, _betValues.Count)];
                        bot.Win = 0;
                        bot.CreatedAt = CurrentTime;
                        Bots.SaveData(bot.Id, bot);
                    }
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e);
                }
                
                yield return new WaitForSeconds(0.39f);
            }
        }
        
        private IEnumerator PlayStateLive()
        {
            State = PEventGameState.Play;
            // Start of the gap between bot cash-outs.
            var lastBotWinTime = CurrentTime;
            Queue<PPilotBot> botsActiveQueue = new Queue<PPilotBot>();
            
            try
            {
                var randomEndTime = GetRandomPlayTime();
                // Moving StartTime back makes CalcKf start high: with 50 s it begins at 100 + 2.5
                // * 50 * 50 = 6350.
                StartTime = CurrentTime - (long)(_timeFromStart * 1000f);
                EndTime = StartTime + (int)(randomEndTime * 1000f);
                // Only bots that joined this round can cash out.
                botsActiveQueue = new Queue<PPilotBot>(Bots.LoadAllData().Values.OrderBy(b => Random.Range(0, 10000)));
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
            
            while (CurrentTime < EndTime)
            {
                try
                {
                    // A bot cashes out on a roll of 96..99, a 4% chance per 0.2 s tick. It must
                    // also be more than one second past lastBotWinTime; because that time is set
                    // one second ahead, bot wins are at least two seconds apart.
                    if (botsActiveQueue.Count > 0 && Random.Range(0, 100) > 95 && CurrentTime - lastBotWinTime > 1000)
                    {
                        lastBotWinTime = CurrentTime + 1000;
                        var bot = botsActiveQueue.Dequeue();
                        // Uses Value from the previous tick, since the new coefficient is computed
                        // just below.
                        bot.Win = bot.Bet * Value / 100;
                        bot.WinAt = CurrentTime;

                        Bots.SaveData(bot.Id, bot);
                    }
                    Value = CalcKf(CurrentTime);

                    // Pushed every 0.2 s, matching the TickInterval of 200 in GetState.
                    SendState(); // Send while play
                }
                catch (System.Exception e)
                {
                    Debug.LogError(e);
                }
                
                yield return new WaitForSeconds(0.2f);
            }
        }
        
        private IEnumerator WinStateLive()
        {
            try
            {
                // State is still Play here, and only bets with a Win from Take qualify. Jackpots
                // are drawn before BoostJp, so this round's contributions go into the amounts left
                // after any reset.
                RandomJp();
                BoostJp();
                
                State = PEventGameState.Win;
                // Final coefficient at the crash, also stored in history.
                Value = CalcKf(CurrentTime);
                InsertHistory(Value);
                StartTime = CurrentTime; // For additional bots
                // Three-second window matching the wait at the end of this phase.
                EndTime = CurrentTime + 3000;
                
                SendState(); // Crash

                // Bonus events are queued after the crash push and reach clients on their next
                // pilot response.
                CheckFinalBonus();
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
            
            yield return new WaitForSeconds(3f);
        }

        /// <summary>
        /// Returns play seconds. A draw r below 0.05 gives x, above 0.9999 gives y, and otherwise x
        /// + 2^(p*r - p) * y, with p = 5 for r up to 0.5 and 10 above. With x = 10, y = 11 and r =
        /// 0.8: 2^(8 - 10) = 0.25, giving 10 + 2.75 = 12.75 s.
        /// </summary>
        private float GetRandomPlayTime()
        {
            double random = Random.Range(0f, 1f);
            double randomTime = 0;
            if (random < 0.05)
            {
                randomTime = _randomTimeFly.x;
            }
            else if (random > 0.9999)
            {
                randomTime = _randomTimeFly.y;
            }
            else
            {
                var power = random > 0.5 ? 10 : 5;
                double numDouble = System.Math.Pow(2, power * random - power);
                randomTime = _randomTimeFly.x + numDouble * _randomTimeFly.y;
            }

            return (float)randomTime;
        }

        /// <summary>
        /// Snapshot of the shared fields at the moment of the call.
        /// </summary>
        public PPilotState GetState()
        {
            return new PPilotState()
            {
                Id = Id,
                CurrentTime = this.CurrentTime,
                EndTime = EndTime,
                GameState = State,
                StartTime = StartTime,
                TickInterval = 200,
                UniqueId = Id,
                Value = Value
            };
        }

        /// <summary>
        /// The coefficient grows with the square of the seconds since StartTime, as 100 + 2.5 t^2:
        /// 4 s gives 140 (1.40x) and 10 s gives 350.
        /// </summary>
        private ulong CalcKf(long time)
        {
            float t = (float)(time - StartTime) / 1000f;
            return (ulong)(100d + 0.05f * t * t * 100d / 2d);
        }

        private void SendState()
        {
            // Does nothing until SetInfo has registered a callback.
            _updateStateCallback?.Invoke();
        }

        #endregion

        #region History
        
        private void InsertHistory(ulong kf)
        {
            // Newest first, trimmed back to ten after each insert.
            History.Insert(0, (long)kf);

            if (History.Count > 10)
            {
                History = History.Take(10).ToList();
            }
        }

        #endregion

        #region JP and final bonus

        private void BoostJp()
        {
            // Each bet of the round adds Percent of its stake to every jackpot: a 1000 stake at
            // 0.05 adds 50 to each.
            foreach (var bet in Bets.LoadAllData().Values)
            {
                foreach (var jp in Jackpots.LoadAllData().Values)
                {
                    jp.Accumulate += (ulong) (jp.Percent * bet.Bet);
                }
            }
        }

        private void CheckFinalBonus()
        {
            List<PPilotEventFinalBonus> finalBonuses = new List<PPilotEventFinalBonus>();
            Balances.Balances.LoadAllData().ForEach(b =>
            {
                // Any place whose balance is below the smallest bet value gets a fixed 50000
                // top-up and a FinalBonus event.
                if (b.Value.Value < _betValues.Min())
                {
                    finalBonuses.Add(new PPilotEventFinalBonus()
                    {
                        Amount = 50000,
                        Place = b.Key
                    });
                }
            });
            
            foreach (var finalBonus in finalBonuses)
            {
                PilotEvent.Enqueue(new PPilotEvent()
                {
                    Id = _eventId,
                    FinalBonus = finalBonus
                });
                Balances.ChangeBalance(finalBonus.Place, 50000);
            }
        }
        
        private void RandomJp()
        {
            foreach (var bet in Bets.LoadAllData().Values)
            {
                // Skips a bet if _jpPlace is set and the bet is from another place, if it has no
                // win, or if it fails the _jpRate roll.
                if ((_jpPlace > 0 && _jpPlace != (long)bet.Place) || bet.Win <= 0 || !(Random.Range(1, 101) >= (100-_jpRate)))
                {
                    continue;
                }
                
                var place = bet.Place;
                // Integer Random.Range excludes 5, so only jackpots 1..4 can be drawn.
                ulong jpid = (ulong)Random.Range(1, 5);
                
                var jackpot = new PPilotEventJackpot()
                {
                    Place = place,
                    Jackpot = Jackpots.LoadData(jpid)
                };
                // The player receives the whole accumulated amount.
                jackpot.Amount = (long)jackpot.Jackpot.Accumulate;
                
                PilotEvent.Enqueue(new PPilotEvent()
                {
                    Id = _eventId,
                    JackpotEvent = jackpot
                });
                _eventId++;
                Balances.ChangeBalance(place, (long)jackpot.Jackpot.Accumulate);
                var jp = jackpot.Jackpot.Clone();
                // The stored jackpot is replaced by one reset to Border.
                jp.Accumulate = jp.Border;
                Jackpots.SaveData(jpid, jp);
            }
        }

        /// <summary>
        /// For every bet of the round with no win, credits a hundred times its stake as a
        /// community-jackpot amount. The returned event carries only a fresh id, and the payouts
        /// are applied directly to balances.
        /// </summary>
        private PPilotEvent SpawnCjp()
        {
            var ev = new PPilotEvent();
            ev.Id = _eventId;
            _eventId++;

            Bets.LoadAllData().Values.Where(b => b.Win == 0).ToList()
                .Select(bet => new PEventCommunityJackpot()
                {
                    Place = bet.Place,
                    Amount = (long)bet.Bet * 100,
                    Token = GlobalModelFields.Token,
                }).ToList().ForEach(r =>
                {
                    Balances.ChangeBalance(r.Place, r.Amount);
                });

            return ev;
        }
        
        /// <summary>
        /// Creates six jackpots whose store keys match their JackpotId. Each starts with Accumulate
        /// equal to Border, the value RandomJp resets it to after a payout.
        /// </summary>
        private void InitJp()
        {
            Jackpots.SaveData(1, new PEventJackpot()
            {
                Accumulate = 560000,
                Border = 560000,
                Color = 1,
                JackpotId = 1,
                JackpotName = "GRAND",
                Percent = 0.05f,
            });
            Jackpots.SaveData(2, new PEventJackpot()
            {
                Accumulate = 255100,
                Border = 255100,
                Color = 1,
                JackpotId = 2,
                JackpotName = "MAJOR",
                Percent = 0.05f,
            });
            Jackpots.SaveData(3, new PEventJackpot()
            {
                Accumulate = 123700,
                Border = 123700,
                Color = 1,
                JackpotId = 3,
                JackpotName = "MINOR",
                Percent = 0.05f,
            });
            // The only jackpot marked as the Global type.
            Jackpots.SaveData(4, new PEventJackpot()
            {
                Accumulate = 2827800,
                Border = 2827800,
                Color = 1,
                JackpotId = 4,
                JpType = PEventJackpotType.Global,
                JackpotName = "GLOBAL",
                Percent = 0.05f,
            });
            Jackpots.SaveData(5, new PEventJackpot()
            {
                Accumulate = 2827800,
                Border = 2827800,
                Color = 1,
                JackpotId = 5,
                JackpotName = "MINI",
                Percent = 0.05f,
            });
            Jackpots.SaveData(6, new PEventJackpot()
            {
                Accumulate = 2827800,
                Border = 2827800,
                Color = 1,
                JackpotId = 6,
                JackpotName = "MINI2",
                Percent = 0.05f,
            });
        }

        #endregion
    }
}
