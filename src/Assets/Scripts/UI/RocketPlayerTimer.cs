/*
 * Shows a countdown badge for a player. Its visibility and colors follow two inputs: game-state
 * changes from the base class, which start or close the countdown, and player-state changes via
 * SetState/SetSkin, which pick a color entry and decide whether to open or close. CheckNeedShow is
 * where both inputs meet. It opens the badge only for waiting, win-info and lose player states,
 * and OpenAnim also refuses while the game status is Play. Opening is chained on Path, so a 1.5 s
 * wait placed there after a Play or Win skin delays the next opening.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.Game;
using RocketGame.Model;
using RocketGame.UI.State;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class RocketPlayerTimer : ARocketStateBehaviour, IPlayerStateSubscriber
    {
        #region Inspector

        [SerializeField] private TMP_Text textTimer;
        [SerializeField] private SimpleTimer timer;
        /// <summary>
        /// Color entries matched by player state. The first entry whose types list contains the
        /// state wins, and a state in no entry leaves the current skin unchanged.
        /// </summary>
        [SerializeField] private List<PilotPlayerTimerData> states;

        [SerializeField] private AxAnim open;
        [SerializeField] private AxAnim close;
        [SerializeField] private AxAnim changeState;

        [SerializeField] private Image bg;

        #endregion

        private PilotPlayerTimerData _currentState;

        private EPilotPlayerStateType _currentStatus;
        /// <summary>
        /// Records whether the open animation was the last one played, so open and close each run
        /// only once per transition.
        /// </summary>
        private bool _isOpened;

        public RocketPlayerTimer()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            Path = CPath.Create();
            // A hard close plays the close animation even though nothing is open yet, so the badge
            // starts hidden.
            CloseAnim(true);
        }

        protected override void SetBetStatus()
        {
            // Remaining time on the state is in milliseconds and is converted to seconds; for
            // example, EndTime - CurrentTime = 12500 gives Play(12.5).
            timer.Play((StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000d);
            CheckNeedShow();
        }

        protected override void SetPlayStatus()
        {
            Stop();
        }

        protected override void SetLoseStatus()
        {
            timer.Play((StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000d);
            CheckNeedShow();
        }

        #region PilotPlayerState

        public void SetSkin(EPilotPlayerStateType statusType)
        {
            _currentStatus = statusType;
            var newState = states.FirstOrDefault(s => s.types.Contains(statusType));
            // The status is stored before this check, so a later CheckNeedShow sees the latest
            // status even when the color entry did not change. Returning here skips CheckNeedShow
            // when the entry is the same one.
            if (newState == null || _currentState == newState)
            {
                return;
            }

            _currentState = newState;

            if (statusType is EPilotPlayerStateType.Play or EPilotPlayerStateType.Win)
            {
                Stop();
                // Replaces any queued opening with a fresh 1.5 s wait, and an opening requested
                // afterwards is chained behind it.
                Path = CPath.Create().Wait(1.5f);
            }

            CheckNeedShow();
        }

        public void SetState(EPilotPlayerStateType state)
        {
            SetSkin(state);
        }

        #endregion

        #region Logic

        private void CheckNeedShow()
        {
            if (_currentState == null)
            {
                return;
            }

            switch (_currentStatus)
            {
                case EPilotPlayerStateType.Empty or
                    EPilotPlayerStateType.Ready or
                    EPilotPlayerStateType.Play or
                    EPilotPlayerStateType.Win or
                    EPilotPlayerStateType.Jp:
                    Stop();
                    break;
                case EPilotPlayerStateType.WaitPlay or EPilotPlayerStateType.WinInfo or EPilotPlayerStateType.Lose:
                    (Path ?? (Path = CPath.Create())).Action(OpenAnim);
                    break;
            }
        }

        private void Stop()
        {
            CloseAnim();
        }

        #endregion

        #region Anims

        private void OpenAnim()
        {
            // The badge is not opened during the game's Play status, even if the player state asks
            // for it.
            if (_isOpened || StateCurrent.Status == PEventGameState.Play)
            {
                return;
            }

            textTimer.color = _currentState.TextColor;
            bg.color = _currentState.BgColor;

            _isOpened = true;
            open.Play();
        }

        private void CloseAnim(bool hard = false)
        {
            // Without hard, a close while already closed is ignored.
            if (_isOpened == false)
            {
                if (!hard)
                {
                    return;
                }
            }

            _isOpened = false;
            close.Play();
        }

        #endregion

        [Serializable]
        private class PilotPlayerTimerData
        {
            public List<EPilotPlayerStateType> types;

            public Color TextColor;
            public Color BgColor;
        }
    }
}
