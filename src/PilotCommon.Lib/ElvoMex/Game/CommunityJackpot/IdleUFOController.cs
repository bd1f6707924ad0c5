/*
 * Decides during play rounds whether to trigger an idle UFO animation when no player has an active
 * bet. Enable state and a semicolon-separated config arrive from GlobalModel events, and the time
 * of the last UFO is stored in GlobalModel. ApplyState runs the checks, with at most one random
 * roll per round, and the bet and lose status handlers reset the per-round flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using static org.ElvoMex.Core.Settings;
using RocketGame.UI.State;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using Component = UnityEngine.Component;
using Log = org.ElvoMex.Core.Log;
using Object = UnityEngine.Object;

namespace RocketGame.PilotCommon.Game.CommunityJackpot
{
    public class IdleUFOController : ARocketStateBehaviour
    {
        /// <summary>
        /// Kept in GlobalModel rather than in a field; the default DateTime stands for "never set".
        /// </summary>
        private DateTime LastIdleUfoTime
        {
            get => GlobalModel.Get("LastIdleUfoTime", new DateTime());
            set => GlobalModel.Set("LastIdleUfoTime", value);
        }
        
        private int _minMult;
        private int DEFAULT_MIN_MULT = 0;
        private int MIN_MULT_INDEX = 0;

        private int _maxMult;
        /// <summary>
        /// Never assigned, so when the config omits a valid maximum the maximum multiplier is 0.
        /// </summary>
        private int DEFAULT_MAX_MULT;
        private int MAX_MULT_INDEX = 1;

        private long _timeBetweenUfo = 3600;
        private long DEFAULT_TIME_BETWEEN_UFO = 3600;
        private int TIME_BETWEEN_UFO_INDEX = 2;

        private long _minKFForUFO = 400;
        private long DEFAULT_MIN_KF = 400;
        private int MIN_KF_INDEX = 3;

        private int _idleUfoChance = 30;
        private int DEFAULT_UFO_CHANCE = 30;
        private int UFO_CHANCE_INDEX = 4;
        
        private bool _idleUFOEnabled = false;
        
        /// <summary>
        /// Set once a round's decision is final, so later Play states in the same round skip the
        /// checks; cleared by SetBetStatus and SetLoseStatus.
        /// </summary>
        private bool _wasUFOTriedThisRound = false;
        public IdleUFOController()
        {
            AddDestroy(OnDestroyUFOController);
        }
        
        /// <summary>
        /// Each handler is called once with the current value right after binding, because the
        /// events report only later changes.
        /// </summary>
        protected override void BindOnStart()
        {
            base.BindOnStart();
            GlobalModel.EventManager.Bind<bool>("OnIdleUfoEnableChanged", OnIdleUfoEnableChanged);
            OnIdleUfoEnableChanged(GlobalModel.GetBool("IdleUfoEnable", false));
            
            GlobalModel.EventManager.Bind<string>("OnIdleUfoConfigChanged", OnIdleUfoConfigChanged);
            OnIdleUfoConfigChanged(GlobalModel.GetString("IdleUfoConfig", null));
            
            // On first run the cooldown starts now, so no idle UFO can appear until
            // _timeBetweenUfo seconds have passed.
            if (LastIdleUfoTime == default(DateTime))
            {
                LastIdleUfoTime = DateTime.UtcNow;
            }
        }

        private void OnIdleUfoEnableChanged(bool value)
        {
            _idleUFOEnabled = value;
            Log.Info($"Idle UFO turned: value = {value}");
        }

        /// <summary>
        /// Fields are indexed 0 to 4: min multiplier, max multiplier, seconds between UFOs, minimum
        /// Kf and chance percent. For example "2;5;1800;300;25" sets 2, 5, 1800, 300 and 25. A
        /// missing or unparsable field falls back to its default, while a null or empty string
        /// keeps all current values.
        /// </summary>
        private void OnIdleUfoConfigChanged(string configString)
        {
            if (string.IsNullOrEmpty(configString))
            {
                return;
            }

            string[] values = configString.Split(';');
            if (values.Length > MIN_MULT_INDEX && int.TryParse(values[MIN_MULT_INDEX], out int minMult))
            {
                _minMult = minMult;
            }
            else
            {
                _minMult = DEFAULT_MIN_MULT;
            }

            if (values.Length > MAX_MULT_INDEX && int.TryParse(values[MAX_MULT_INDEX], out int maxMult))
            {
                _maxMult = maxMult;
            }
            else
            {
                _maxMult = DEFAULT_MAX_MULT;
            }
            
            if (values.Length > TIME_BETWEEN_UFO_INDEX 
                && long.TryParse(values[TIME_BETWEEN_UFO_INDEX], out long timeBetweenUfo))
            {
                _timeBetweenUfo = timeBetweenUfo;
            }
            else
            {
                _timeBetweenUfo = DEFAULT_TIME_BETWEEN_UFO;
            }
            
            if (values.Length > MIN_KF_INDEX 
                && long.TryParse(values[MIN_KF_INDEX], out long minKfToUfo))
            {
                _minKFForUFO = minKfToUfo;
            }
            else
            {
                _minKFForUFO=  DEFAULT_MIN_KF;
            }
            
            if (values.Length > UFO_CHANCE_INDEX 
                && int.TryParse(values[UFO_CHANCE_INDEX], out int ufoChance))
            {
                _idleUfoChance = ufoChance;
            }
            else
            {
                _idleUfoChance=  DEFAULT_UFO_CHANCE;
            }
        }

        /// <summary>
        /// Checks run in a fixed order. Some failures mark the round as tried, while a low Kf, an
        /// active bet or another UFO's block leave it open, so later Play states can still qualify.
        /// </summary>
        protected override void ApplyState(MwGameState state)
        {
            if (! _idleUFOEnabled)
            {
                return;
            }
            if(state == null || state.Status != PEventGameState.Play)
                return;
            if (_wasUFOTriedThisRound)
            {
                return;
            }

            if (Model.GetBool("IdleUfoBlockedByAnotherUfo", false))
            {
                return;
            }
            
            // A cooldown miss ends the round's attempt; the next attempt waits for the next round.
            double timeDiff = DateTime.UtcNow.Subtract(LastIdleUfoTime).TotalSeconds;
            if (timeDiff < _timeBetweenUfo)
            {
                Log.Debug($"Idle UFO declined: next Ufo after {_timeBetweenUfo - timeDiff}");
                _wasUFOTriedThisRound = true;
                return;
            }
            
            if (state.KfValue < _minKFForUFO)
                return;

            var indices = Model.Get<List<int>>("ActivePlayerIndexes");
            if (indices == null || indices.Count == 0)
            {
                Log.Info("Idle UFO declined: no active players");
                _wasUFOTriedThisRound = true;
                return;
            }

            var bets = Model.Get("PilotPlayerBets", new List<MwBet>());
            if (bets == null)
            {
                Log.Info("Idle UFO declined: no bets list");
                _wasUFOTriedThisRound = true;
                return;
            }
            // A bet counts only if accepted, won or lost, and such a bet stops the idle UFO
            // without closing the round.
            var playerHasBet = bets.Count(x => x.Status is MwBetStatus.Accept or MwBetStatus.Win or MwBetStatus.Lose) > 0;
            if (playerHasBet)
            {
                return;
            }
            
            _wasUFOTriedThisRound = true;
            
            // The integer Range excludes 100 and gives 0 to 99, so a chance of 30 succeeds on 30
            // of 100 values.
            int ufoChance = UnityEngine.Random.Range(0, 100);
            if (ufoChance < _idleUfoChance)
            {
                long rewardToSHow = 0;
                // The reward is the smallest bet times the player count times a multiplier from
                // _minMult to _maxMult inclusive, since the integer Range excludes its maximum.
                // For example, min bet 10, 4 players and multiplier 3 give 120. With _minMult at 0
                // or below the reward stays 0.
                if (_minMult > 0)
                {
                    var betCount = Model.GetInt("PlayersCount", 0);
                    var betArray = Model.Get<int[]>("BetArray", new[] { 1 });
                    long bet = betArray.Min();
                    rewardToSHow = bet * betCount * UnityEngine.Random.Range(_minMult, _maxMult + 1);
                }
                // The cooldown restarts only when a UFO is actually shown, not after a failed
                // roll.
                LastIdleUfoTime = DateTime.UtcNow;
                Log.Info($"Show Idle UFO: currentUfoTime = {LastIdleUfoTime}, Kf = {state.KfValue}, rewardToShow = {rewardToSHow}");
                Model.EventManager.Invoke("ShowIdleUfoAnimation", rewardToSHow);
            }
        }


        /// <summary>
        /// A new betting phase reopens the idle UFO check and clears the block set by another UFO.
        /// </summary>
        protected override void SetBetStatus()
        {
            _wasUFOTriedThisRound = false;
            Model.Set("IdleUfoBlockedByAnotherUfo", false);
        }
        protected override void SetLoseStatus()
        {
            _wasUFOTriedThisRound = false;
            Model.Set("IdleUfoBlockedByAnotherUfo", false);
        }
        protected override void SetPlayStatus()
        {

        }

        /// <summary>
        /// Unbinds from GlobalModel on destroy, because its handlers would otherwise still be
        /// called after this object is gone.
        /// </summary>
        private void OnDestroyUFOController()
        {
            GlobalModel.EventManager.UnBind<bool>("OnIdleUfoEnableChanged", OnIdleUfoEnableChanged);
            GlobalModel.EventManager.UnBind<string>("OnIdleUfoConfigChanged", OnIdleUfoConfigChanged);
        }
    }
}
