/*
 * Serves as the flight state. On entry it plays the launch sounds, stops the holiday bet music and
 * refreshes bets from the server. It also shuffles this round's local fake bots into a queue and,
 * after 2.5 to 4 seconds, starts cashing them out one every 0.3 to 1.2 seconds at the current
 * coefficient. A private path drives this timing. A 0.1 loop advances the path only while this is
 * the current state. The state switches to "PlayTurbo" when the game state reports turbo, and to
 * "Lose" when the status becomes Bet or Win.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using UnityEngine;
using Random = UnityEngine.Random;

namespace RocketGame.FsmMain
{
    public class SPlay : ARocketGameBaseState
    {
        public override string StateName => "Play";
        private CPath _path;

        /// <summary>
        /// Built at each entry from BotsFakeLocal in random order. It holds the bots that have not
        /// yet cashed out this round.
        /// </summary>
        private Queue<RoundBetInfo> _fakeBots;

        public SPlay(DynamicModel model) : base(model)
        {
            AddEnter(SendEvent);
            AddEnter(RefreshBet);
            AddEnter(CheckModeSpecificSounds);
            AddOne(OnStateChanged, 0.1f);
            AddLoop(UpdatePath, 0.1f);
            Bind("OnStateChanged", OnStateChanged);
            Bind<MwGameState>("OnStateTick", OnStateTick);
        }
        
        protected void SendEvent()
        {
            PlaySounds();
            StartTakeFakeBots();
            LogState("play");
        }

        protected virtual void PlaySounds()
        {
            Model.EventManager.Invoke("OnSoundManagerLoop", "rocket_idle");
            Model.EventManager.Invoke("OnSoundManagerPlay", "start");
        }

        private void CheckModeSpecificSounds()
        {
            Model.EventManager.Invoke("OnSoundManagerStop", "xmas_bg_bet");
        }

        private void StartTakeFakeBots()
        {
            // Sorting by a random key shuffles the bots, so they cash out in a different order
            // each round.
            var botList = BotsFakeLocal.OrderBy(_ => Random.value).ToList();
            _fakeBots = new Queue<RoundBetInfo>(botList);

            _path = CPath.Create()
                .Wait(Random.Range(2.5f, 4f))
                .Action(TakeBotBet);
        }
        
        private void RefreshBet()
        {
            // Turbo is checked first, so a round entered in turbo goes straight to "PlayTurbo"
            // without a bet request.
            if (State.IsTurbo)
            {
                Parent.Change("PlayTurbo");
                return;
            }
            
            if (State.Status != PEventGameState.Play)
            {
                return;
            }
            
            var observableOut = Client.Request(new MwRocketRequest
            {
                RequestState = true,
                RequestCurrentBets = true
            }, null, true);
            observableOut
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Only the completion of the response is used: every player is told to refresh
                    // their bets, and the response content is not read.
                    InvokeAllPlayers("OnPlayerBetRefresh");
                });
        }

        private void UpdatePath()
        {
            if (Parent.CurrentStateName == StateName)
            {
                // The path is advanced by a fixed 0.1 per tick, the same as the loop interval,
                // instead of by real frame time.
                _path?.DoUpdate(0.1f);
            }
        }

        private void OnStateChanged()
        {
            switch (State.Status)
            {
                case PEventGameState.Bet:
                case PEventGameState.Win:
                    Parent.Change("Lose");
                    break;
            }
        }

        private void TakeBotBet()
        {
            // The chain of cash-outs ends here for good when the queue is empty or the flight is
            // over, because nothing is rescheduled.
            if (_fakeBots.Count == 0 || State.Status != PEventGameState.Play)
            {
                return;
            }
            
            // During a connection problem this tick cashes out no bot, but the next tick is still
            // scheduled so cash-outs resume once the connection is back.
            if (!Model.GetBool("ConnectionProblem"))
            {
                TakeBot();
            }
            
            _path.Wait(Random.Range(0.3f, 1.2f)).Action(TakeBotBet);
        }

        private void TakeBot(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                if (_fakeBots.Count == 0)
                {
                    return;
                }

                var bot = _fakeBots.Dequeue();
                // Example: KfValue 250 and Bet 100 give a win of 250 * 100 / 100 = 250. The
                // multiplication happens before the division, so the integer result is truncated
                // only once.
                bot.Win = State.KfValue * bot.Bet / 100;
                bot.TimeWin = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                // The list is refreshed after every bot, so its listeners see each cash-out.
                Model.Refresh("BotsFakeLocal");
                Model.EventManager.Invoke("OnManDropEvent", bot.Win, "", bot.Name);
            }
        }

        protected virtual void OnStateTick(MwGameState state)
        {
            // The turbo switch is used only when the machine contains a "PlayTurbo" state.
            if (Parent.ContainsState("PlayTurbo"))
            {
                if (state.IsTurbo)
                {
                    if (_fakeBots.Count > 0)
                    {
                        // Before switching, every remaining bot is cashed out at once at the
                        // current coefficient, because this state's path stops advancing after it
                        // is left.
                        TakeBot(_fakeBots.Count);
                    }
                    Parent.Change("PlayTurbo");
                }
            }
        }
    }
}
