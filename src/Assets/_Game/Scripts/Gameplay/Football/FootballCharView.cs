/*
 * Drives the footballer's Animator through a run. Run fires the chase trigger and broadcasts a
 * start event. Stop fires the mistake trigger and broadcasts a stop event, and ResetThis returns
 * to idle only after a Stop. SetProgress turns the round's global progress into animator speed
 * through a curve and caches it, so trick-time toggles from the event bus can recompute speed with
 * or without the bonus. While running, a self-rescheduling CPath fires variation triggers at
 * random intervals, shorter during trick time; each toggle restarts that timer and Stop cancels
 * it.
 */
using System;

using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;

using UnityEngine;

namespace RocketFootball.Gameplay
{
    public class FootballCharView : Binder, RocketGame.Bg.IObjectProgress
    {
        [SerializeField]
        private Animator _charAnimator;

        [SerializeField]
        protected AnimationCurve _speedCurve;

        #region Consts

        private const string START_TRIGGER = "Idle_Chasing";
        private const string LOSE_TRIGGER = "To_Mistake";
        private const string RESTART_TRIGGER = "Mistake_Idle";
        private const string TRICK_TIME_BOOL = "Trick_Time";
        private const string TO_HEAD_TRIGGER = "To_Head";
        private const string TO_KNEES_TRIGGER = "To_Knees";

        private const int BALL_START_SOUND = 1;
        private const int BALL_END_SOUND = 7;
        #endregion Consts

        private bool _isRunning;
        private bool _wasEnded;
        private bool _isTrickTime;
        /// <summary>
        /// Added on top of the curve value while trick time is on, so a curve value of 1.2 gives an
        /// animator speed of 1.45.
        /// </summary>
        private const float TRICK_SPEED_UP = 0.25f;
        private float _lastGlobalProgress;
        #region Diversity

        private const float ANIM_REGULAR_DIVERSITY_MIN_TIME = 4f;
        private const float ANIM_REGULAR_DIVERSITY_MAX_TIME = 8f;
        private const float ANIM_TRICK_DIVERSITY_MIN_TIME = 0.8f;
        private const float ANIM_TRICK_DIVERSITY_MAX_TIME = 1.3f;

        #endregion Diversity

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("OnStartTrickTime", OnStartTrickTime);
            AutoBind("OnStopTrickTime", OnStopTrickTime);
        }

        /// <summary>
        /// Acts only after Stop has set _wasEnded, so a call before any round, or a second call in
        /// a row, leaves the animator untouched.
        /// </summary>
        public void ResetThis()
        {
            if (!_wasEnded)
                return;

            _wasEnded = false;

            _charAnimator.SetBool(TRICK_TIME_BOOL, false);
            _charAnimator.SetTrigger(RESTART_TRIGGER);
        }

        public void Run()
        {
            if (_isRunning)
                return;

            _isRunning = true;
            _charAnimator.SetTrigger(START_TRIGGER);
            Model.EventManager.Invoke("OnRocketFootballCharStartMoving");
            StartDiversityAnimCheck();
        }

        public void SetProgress(float globalProgress)
        {
            // Stored so RefreshProgress can reapply the same progress when only _isTrickTime
            // changes.
            _lastGlobalProgress = globalProgress;
            _charAnimator.speed = _speedCurve.Evaluate(globalProgress) + (_isTrickTime ? TRICK_SPEED_UP : 0f);
        }

        private void RefreshProgress()
        {
            SetProgress(_lastGlobalProgress);
        }

        public void Stop()
        {
            if (_wasEnded)
                return;

            _wasEnded = true;
            _isRunning = false;
            // Cleared before RefreshProgress so the speed reapplied here no longer carries the
            // trick bonus.
            _isTrickTime = false;
            RefreshProgress();
            _charAnimator.SetBool(TRICK_TIME_BOOL, false);
            _charAnimator.SetTrigger(LOSE_TRIGGER);
            Model.EventManager.Invoke("OnRocketFootballCharStopMoving");
            StopDiversityAnimCheck();
        }

        private void OnStartTrickTime()
        {
            // Trick events outside a run are ignored, so they cannot restart the variation timer
            // after Stop has cancelled it.
            if (!_isRunning)
                return;

            _isTrickTime = true;
            RefreshProgress();
            _charAnimator.SetBool(TRICK_TIME_BOOL, true);
            StartDiversityAnimCheck();
        }

        private void OnStopTrickTime()
        {
            if (!_isRunning)
                return;

            _isTrickTime = false;
            RefreshProgress();
            _charAnimator.SetBool(TRICK_TIME_BOOL, false);
            StartDiversityAnimCheck();
        }

        private void StartDiversityAnimCheck()
        {
            // The pending timer is stopped first so only one loop exists. The new path waits,
            // fires a variation trigger and then calls this method again, which keeps the loop
            // going until StopDiversityAnimCheck clears Path.
            Path?.StopPath();

            float waitTime;
            if (_isTrickTime)
                waitTime = UnityEngine.Random.Range(ANIM_TRICK_DIVERSITY_MIN_TIME, ANIM_TRICK_DIVERSITY_MAX_TIME);
            else
                waitTime = UnityEngine.Random.Range(ANIM_REGULAR_DIVERSITY_MIN_TIME, ANIM_REGULAR_DIVERSITY_MAX_TIME);

            Path = new CPath()
               .Wait(waitTime)
               .Action(SetDiversityCheck)
               .Action(StartDiversityAnimCheck);
        }

        private void SetDiversityCheck()
        {
            if (_isTrickTime)
            {
                if (UnityEngine.Random.value < 0.5f)
                    _charAnimator.SetTrigger(TO_HEAD_TRIGGER);
                else
                    _charAnimator.SetTrigger(TO_KNEES_TRIGGER);
            }
            else
            {
                _charAnimator.SetTrigger(TO_HEAD_TRIGGER);
            }
        }

        private void StopDiversityAnimCheck()
        {
            Path?.StopPath();
            Path = null;
        }

        private void OnBallBounce()
        {
            Model.EventManager.Invoke("OnBallBounce");
            // The integer overload of Random.Range excludes its upper bound, so the clip name
            // ranges from ball_1 to ball_6.
            Model.EventManager.Invoke("OnSoundManagerPlay", $"ball_{UnityEngine.Random.Range(BALL_START_SOUND, BALL_END_SOUND)}");
        }

        private void OnLoseAnimation()
        {

        }
    }
}
