/*
 * Shows the bet-phase countdown panel. Opening plays the open animation and runs the timer for the
 * seconds left. A path then closes the panel just before the end and fades the canvas group out,
 * and a separate path stops the timer once the close animation has had time to run. Play closes
 * the panel with animation early in the round and snaps it hidden later; lose always snaps it
 * hidden. The disable time is recorded, and re-enabling during bet advances the path by the time
 * spent disabled.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.UI;
using RocketGame.UI.State;
using UnityEngine;

namespace RocketGame.Preparing
{
    public class RocketBetStateTimer : ARocketStateBehaviour
    {
        [SerializeField] private ATimer timer;
        [SerializeField] private AxAnim open;
        [SerializeField] private AxAnim close;
        [SerializeField] private CanvasGroup alpha;
        [SerializeField] private float timeAddToClose = 0.2f;
        [SerializeField] private float timeStartDisableAlpha = 1f;

        private CPath _pathStop;

        private bool _isOpened = false;

        public RocketBetStateTimer()
        {
            AddStart(StartThis);
            AddDisable(DisableThis);
        }

        private void StartThis()
        {
            HardStop();
        }

        protected override void EnableComponent()
        {
            base.EnableComponent();
            switch (StateModel.Status)
            {
                case ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Bet:
                    // _disableTime starts at 0, so this runs only after a disable; setting -1
                    // marks that time as used.
                    if (_disableTime > 0)
                    {
                        Path?.DoUpdate((float)(Time.time - _disableTime));
                        _disableTime = -1;

                    }
                    break;
                case ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Play:
                    SetPlayStatus();
                    break;
                case ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Lose:
                    SetLoseStatus();
                    break;
            }

            if (StateModel.Status == ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Play)
            {
                SetPlayStatus();
            }
        }

        private double _disableTime;
        private void DisableThis()
        {
            _disableTime = Time.time;
        }

        protected override void SetBetStatus()
        {
            Open();
        }

        protected override void SetPlayStatus()
        {
            // Server times are in milliseconds. More than 500 ms into play, the panel is hidden at
            // once without the close animation.
            if (StateModel.Status == ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Play &&
                StateModel.CurrentTime - StateModel.StartTime > 500)
            {
                HardStop();
            }
            else
            {
                Close();
            }
        }

        protected override void SetLoseStatus()
        {
            alpha.alpha = 0;
            HardStop();
        }

        private void Open()
        {
            var time = (StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000f;
            // Ignored when already open or when less than timeStartDisableAlpha is left, e.g. 0.8
            // s with the 1 s default.
            if (_isOpened || time < timeStartDisableAlpha) return;
            alpha.alpha = 1;
            _isOpened = true;

            close.Stop();
            open.Play();

            StartTimer(time);
        }

        private void StartTimer(float time)
        {
            timer.EndCallback = PlayFinalTimerSound;
            timer.Play(time);

            _pathStop?.Clear();

            // With 10 s left and defaults, it waits 10 − 1 + 0.2 = 9.2 s (never under 0.1),
            // closes, then fades alpha from 1 to 0 over 1 s with quad ease-in.
            Path = CPath.Create().
                Wait(Mathf.Max(0.1f, time - timeStartDisableAlpha + timeAddToClose)).
                Action(() => Close()).
                EasingQuadEaseIn(timeStartDisableAlpha, 1f, 0, f => { alpha.alpha = f; });
        }

        /// <summary>
        /// Does nothing unless the panel is open or hard is set. The timer is stopped through
        /// _pathStop after timeStartDisableAlpha + 0.1 s, which is 1.1 s by default.
        /// </summary>
        private void Close(bool hard = false)
        {
            if (!_isOpened && !hard) return;

            Path = null;
            _isOpened = false;

            open.Stop();
            close.Play();

            _pathStop?.Clear();
            _pathStop = CreateNewPath().Wait(timeStartDisableAlpha + 0.1f)
                .Action(timer.Stop);
        }

        /// <summary>
        /// Resets all three animations and alpha, and drops both the main path and the timer-stop
        /// path.
        /// </summary>
        private void HardStop()
        {
            alpha.alpha = 0f;
            _isOpened = false;
            close.ResetThis();
            open.ResetThis();
            timer.ResetThis();

            Path = null;
            _pathStop?.Clear();
            _pathStop?.StopPath();
        }

        private void PlayFinalTimerSound()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "countdown_final");
        }
    }
}
