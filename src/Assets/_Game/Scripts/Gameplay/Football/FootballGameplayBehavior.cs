/*
 * Paces the round from one rate value that grows by one per second of play, up to _maxMultiplier.
 * Each SetRate pushes the clamped rate/_maxMultiplier ratio to the active child progress
 * components collected at Awake. It also derives speed and Multiplier from two curves. The base
 * class's state callbacks steer it: bet resets the children and eases the rate down, lose stops
 * them and eases down, and play may jump the rate to the server's elapsed time before starting
 * them.
 */
using System.Collections.Generic;
using System.Linq;

using org.ElvoMex.Core.Path;

using RocketGame.Bg;
using RocketGame.UI.State;

using RocketUI.BettingUtils;

using ZalmeNo.Internal.Proto.Cylarel;

using UnityEngine;

namespace RocketFootball.Gameplay
{
    public class FootballGameplayBehavior : ARocketStateBehaviour
    {
        [SerializeField]
        protected AnimationCurve _speedCurve;
        [SerializeField]
        protected AnimationCurve _multipleCurve;

        public float Multiplier
        {
            get { return _multiplier; }
            set
            {
                _multiplier = value;
                SetMultiplierRatio(_multiplier / _maxMultiplier);
            }
        }
        [SerializeField]
        protected float _maxMultiplier = 32;

        [Header("Lose")]
        [SerializeField]
        private float timeStop;

        private bool _isRun;
        private float _multiplierRatio;
        private float _rate;
        private float _speed;
        private List<IObjectProgress> _speedObjects;
        private List<IObjectProgressOnly> _progressObjects;
        protected float _multiplier;

        #region ctor

        public FootballGameplayBehavior()
        {
            AddAwake(Init);
            AddUpdate(UpdateThis);
            AddDestroy(DestroyThis);
        }

        #endregion ctor

        protected void Init()
        {
            Stop();
            SetSpeed(0);
            // Passing false skips inactive children, so components inactive at Awake never get
            // progress updates.
            _speedObjects = GetComponentsInChildren<IObjectProgress>(false).ToList();
            _progressObjects = GetComponentsInChildren<IObjectProgressOnly>(false).ToList();
        }

        private void UpdateThis()
        {
            // With _maxMultiplier 32, ten seconds of play give rate 10 and a global progress of
            // 0.3125.
            if (!_isRun || _rate >= _maxMultiplier)
                return;

            SetRate(_rate + Time.deltaTime);
        }

        private void Run()
        {
            // Cancels a running stop ease, which would otherwise keep pulling the rate toward zero
            // while play resumes.
            Path?.StopPath();
            Path = null;
            _speedObjects.ForEach(x => x.Run());
            _isRun = true;
        }

        /// <summary> Воспроизведение анимации остановки </summary>
        private void Stop()
        {
            // The starting rate is captured once, so from rate 12 with timeStop 2 the rate reaches
            // 6 after one second.
            var rateCurrent = _rate;
            _isRun = false;
            Path = EasingPath.EasingLinear(CPath.Create(), timeStop, 0, 1,
                (f) => SetRate(Mathf.Lerp(rateCurrent, 0, f)));
        }

        private void SetRate(float rate)
        {
            _rate = rate;

            var globalProgress = rate / _maxMultiplier;
            globalProgress = Mathf.Clamp01(globalProgress);

            _speedObjects.ForEach(x => x.SetProgress(globalProgress));
            _progressObjects.ForEach(x => x.SetProgress(globalProgress));
            // Both curves take the raw rate in seconds, not the 0..1 ratio sent to the children.
            SetSpeed(_speedCurve.Evaluate(_rate));
            Multiplier = _multipleCurve.Evaluate(_rate);
        }

        private void SetSpeed(float value)
        {
            // Ignored while not running, so during a stop ease _speed keeps its last running
            // value.
            if (!_isRun)
                return;

            _speed = value;
        }

        #region States

        protected override void SetBetStatus()
        {
            Debug.Log($"[{nameof(FootballGameplayBehavior)}] {nameof(SetBetStatus)}");
            _speedObjects.ForEach(x => x.ResetThis());
            _speed = 0;
            Stop();
        }

        protected override void SetLoseStatus()
        {
            Debug.Log($"[{nameof(FootballGameplayBehavior)}] {nameof(SetLoseStatus)}");
            _speedObjects.ForEach(x => x.Stop());
            Stop();
        }

        protected override void SetPlayStatus()
        {
            Debug.Log($"[{nameof(FootballGameplayBehavior)}] {nameof(SetPlayStatus)}");

            if (StateCurrent.Status == PEventGameState.Play)
            {
                // The state times are in milliseconds. Start 1000 and current 7500 give a 6.5
                // second jump, applied only when it exceeds two seconds and is ahead of the local
                // rate.
                double timeJump = (StateCurrent.CurrentTime - StateCurrent.StartTime) / 1000d;
                if (timeJump > 2 && timeJump > _rate)
                    SetRate((float)timeJump);
            }

            Run();
        }

        #endregion States

        private void SetMultiplierRatio(float value)
        {
            if (!_isRun)
                return;

            _multiplierRatio = value;
        }

        private void DestroyThis()
        {

        }
    }
}
