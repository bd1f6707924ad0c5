/*
 * Drives one player seat's visual state from the shared model. Changes to the indexed "Status"
 * field arrive in OnPlayerStatusChanged, get filtered, and end in SetState. SetState pushes the
 * state to every child IPlayerStateSubscriber and then to the ApplyNewPlayerState hook. A Win
 * status starts a timed sequence: it plays the win animation, asks the balance widget to count up,
 * and later writes WinInfo back into the model, which re-enters the same handler. While the
 * "JackpotShow" flag is on, incoming statuses are held in _cacheStatus and applied when the flag
 * turns off.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.Game;
using SolreTec;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;

namespace RocketGame.UI.Players
{
    public abstract class ARocketPlayer : AIndexedBinder
    {
        /// <summary>
        /// Last state pushed to subscribers; SetState compares against it to skip repeats.
        /// </summary>
        private EPilotPlayerStateType _pilotStatus;
        /// <summary>
        /// State to restore when the jackpot display ends: first the state before the jackpot, then
        /// any status that arrives during it.
        /// </summary>
        private EPilotPlayerStateType _cacheStatus;
        private bool _isCachingStatus;
        /// <summary>
        /// Filled in Awake; SetState iterates it, so it must be collected before the first status
        /// is applied.
        /// </summary>
        private List<IPlayerStateSubscriber> _playerStateSubscribers;
        
        /// <summary>
        /// Read from the model on each access, so it is null until a bet is stored for this index.
        /// </summary>
        protected MwBet PilotBet => Model.Get<MwBet>(CommonUtils.Field(Index, "PilotBet"));
        
        public ARocketPlayer() {
            AddAwake(AwakeThis);
        }

        private void AwakeThis() {
            // Passing true includes inactive children, so hidden widgets still receive states and
            // are correct when shown.
            _playerStateSubscribers = GetComponentsInChildren<IPlayerStateSubscriber>(true).ToList();
            
            OnPlayerStatusChanged();
        }

        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind(Constants.OnChanged(CommonUtils.Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.Bind(Constants.OnChanged(CommonUtils.Field(Index, "PilotBet")), OnPilotBetChanged);
            Model.EventManager.Bind<bool>(Constants.OnChanged(CommonUtils.Field(Index, "JackpotShow")), OnJackpotShowChanged);
        }

        protected override void Unbind() {
            base.Unbind();
            Model.EventManager.UnBind(Constants.OnChanged(CommonUtils.Field(Index, "Status")), OnPlayerStatusChanged);
            Model.EventManager.UnBind(Constants.OnChanged(CommonUtils.Field(Index, "PilotBet")), OnPilotBetChanged);	
            Model.EventManager.UnBind<bool>(Constants.OnChanged(CommonUtils.Field(Index, "JackpotShow")), OnJackpotShowChanged);
        }

        protected virtual void ApplyNewPlayerState(EPilotPlayerStateType playerState) {
        }

        protected virtual void ShowWinAnim() {
            var bet = PilotBet;

            // Without a winning bet there are no numbers to show, so the seat falls back to Ready
            // and the error is logged.
            if (bet == null || bet.Status != MwBetStatus.Win) {
                SetState(EPilotPlayerStateType.Ready);
                Log.Error($"Player {Index} win event fail. NULL={bet==null}, Status={bet?.Status}");
                return;
            }

            Model.EventManager.Invoke("OnSoundManagerPlay", "you_win");
            SetState(EPilotPlayerStateType.Win);
            var timeAnim = RocketCfg.GetTimeCounterFromValue(bet.Win);
            // The balance counter starts after 2.75 s and runs for timeAnim, ending at 2.75 +
            // timeAnim. That is the moment EndWinAnim fires below (0.25 + 1 + 1.5 + timeAnim); for
            // timeAnim = 2 both land at 4.75 s.
            Model.EventManager.Invoke(CommonUtils.Event(Index, "BalanceAnimCounterWithDelay"), 2.75f, timeAnim);
            
            // Writing WinInfo to the model at 1.25 s goes back through OnPlayerStatusChanged,
            // which takes the default branch and calls SetState(WinInfo).
            Path = CPath.Create()
                .Wait(0.25f).Action(StartWinAnim)
                .Wait(1f).Action(() => Model.Set(CommonUtils.Field(Index, "Status"), EPilotPlayerStateType.WinInfo))
                .Wait(1.5f + timeAnim).Action(EndWinAnim);
        }

        protected virtual void StartWinAnim() {}
        protected virtual void EndWinAnim() {}

        protected void SetState(EPilotPlayerStateType playerState, bool hard = false) {
            // hard forces a re-broadcast to subscribers even when the state is unchanged.
            if (_pilotStatus == playerState && !hard) {
                return;
            }
            
            _pilotStatus = playerState;
            _playerStateSubscribers.ForEach(p => p.SetState(_pilotStatus));
            ApplyNewPlayerState(playerState);
        }
        
        private void OnPlayerStatusChanged() {
            var state = Model.Get(CommonUtils.Field(Index, "Status"), EPilotPlayerStateType.Empty);

            if (_isCachingStatus) {
                _cacheStatus = state;
                return;
            }
            
            switch (state) {
                case EPilotPlayerStateType.Ready:
                    // Ready is applied with hard, so subscribers are notified again even if the
                    // seat already shows Ready.
                    SetState(state, true);
                    break;
                case EPilotPlayerStateType.Win:
                    // Prevents the win sequence from restarting if Win is reported again while it
                    // is already showing.
                    if (_pilotStatus != EPilotPlayerStateType.Win) {
                        ShowWinAnim();
                    } 		
                    break;
                default:
                    SetState(state);
                    break;
            }
        }
        
        private void OnPilotBetChanged() {
            if (PilotBet != null) {
                Log.Info($"player {Index} {$"BET={PilotBet}"}");
            }
        }
        
        private void OnJackpotShowChanged(bool show) {
            _isCachingStatus = show;
            
            if (show) {
                // Remembers the state hidden by the jackpot; Status changes during the jackpot
                // overwrite it through OnPlayerStatusChanged.
                _cacheStatus = _pilotStatus;
                SetState(EPilotPlayerStateType.Jp);
            } else if (_cacheStatus == EPilotPlayerStateType.Win) {
                SetState(EPilotPlayerStateType.WinInfo);
            } else {
                SetState(_cacheStatus);
            }
        }
    }
}
