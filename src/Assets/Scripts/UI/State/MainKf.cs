/*
 * Displays the round's main Kf value as text and animates it. During Play, each state push eases
 * the shown value linearly toward the state's value over the tick time. In hyper-speed mode, the
 * update loop instead drives the value along the curve 100 + 2.5·t² (t in seconds) at an
 * accelerated rate until it reaches the target. Every change of the shown value is mirrored to
 * Field.MainKfView, which KfStatus reads to pick its level. Bet resets the value to 100 and the
 * animations, and Win chains the final value onto Path.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.Model;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using TMPro;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public class MainKf : ARocketStateBehaviour
    {
        [SerializeField] private TMP_Text _tbKf;
        [SerializeField] private float _mSpaceRate = .66f;
        [SerializeField] private AxAnim _changePosWithStatus;
        [SerializeField] private AxAnim _openKf;
        [SerializeField] private AxAnim _kfBackAnim;

        /// <summary>
        /// Easing duration in seconds. It is replaced from Field.TickTime (milliseconds, default
        /// 200, i.e. 0.2 s) whenever the tick-time event fires.
        /// </summary>
        private float _tickTime = .1f;

        /// <summary>
        /// The last target passed to TickIntervals, so repeated state pushes with the same value do
        /// not restart the easing.
        /// </summary>
        private long _currentTargetValue = 100;
        
        private long _currentValue = 100;
        private long CurrentValue
        {
            get => _currentValue;
            set
            {
                _currentValue = value;
                // Written to the model on every set, including each easing step and each turbo
                // frame.
                Model.Set(Field.MainKfView, value);
            }
        }

        private bool _posChanged;
        
        private bool _turbo;
        private float _turboStartTime;
        private float _turboCurrentTime;
        private float _turboEndTime;
        private long _turboTargetKf;
        private float _turboRate;

        public MainKf()
        {
            AddAwake(AwakeThis);
            AddStart(StartInit);
            AddEnable(EnableThis);
            AddUpdate(UpdateThis);
        }

        protected void StartInit()
        {
            SetTextKf("");
            _currentTargetValue = 0;
            AutoBind(Event.OnTickTimeChanged, OnTickTimeChanged);
            AutoBind(Event.OnHyperSpeedStateChanged, OnHyperSpeedStateChanged);
            AutoBind(Event.OnNeedMainKfOffsetChanged, OnNeedMainKfOffsetChanged);
        }

        private void AwakeThis()
        {
            _changePosWithStatus.ResetThis();
        }

        private void EnableThis()
        {
            OnNeedMainKfOffsetChanged();
        }

        private void UpdateThis()
        {
            if (_turbo)
            {
                // Clearing Path every frame cancels any easing from TickIntervals, so only the
                // curve drives the value.
                Path = null;
                // Curve time advances _turboRate times faster than real time from the moment turbo
                // started. The value is never shown below 100, and once it reaches the target it
                // is clamped there and turbo ends.
                var current = _turboCurrentTime + (Time.time - _turboCurrentTime) * _turboRate;
                var value = Math.Max((long)CalcKf(current, _turboStartTime), 100);
                if (value >= _turboTargetKf)
                {
                    _turbo = false;
                    value = _turboTargetKf;
                }

                CurrentValue = value;
                SetTextKf(Text.Get("app.values.format.kf", new TextFormatValue(CurrentValue)));
            }
        }

        private void OnNeedMainKfOffsetChanged()
        {
            if (!_posChanged && Model.GetBool(Field.NeedMainKfOffset))
            {
                _posChanged = true;
                _changePosWithStatus.Play();
            }
        }

        public void OnTickTimeChanged()
        {
            _tickTime = Model.GetLong(Field.TickTime, 200) / 1000.0f;
        }
        
        protected override void ApplyState(MwGameState state)
        {
            base.ApplyState(state);
            
            Model.Set(Field.IsPlayState, state.Status == PEventGameState.Play);
            // Turbo states are skipped here because UpdateThis animates them.
            if (state.Status == PEventGameState.Play && state.IsTurbo == false)
            {
                TickIntervals(state.KfValue);
            }
        }

        protected override void SetBetStatus()
        {
            CurrentValue = 100;
            Path = null;
            SetTextKf("");
            _posChanged = false;
            _changePosWithStatus.ResetThis();
            _openKf.ResetThis();
            _kfBackAnim.ResetThis();
        }

        protected override void SetPlayStatus()
        {
            CurrentValue = Math.Max(CurrentValue, 100);
            SetTextKf(Text.Get("app.values.format.kf", new TextFormatValue(CurrentValue)));
            Model.Set(Field.IsPlayState, true);
            _openKf.Play();
            _kfBackAnim.Play();
        }

        protected override void SetLoseStatus()
        {
            _turbo = false;
            // Path may still be running an easing, so the final value is chained after it and is
            // the last one written.
            Path ??= CPath.Create();
            Path.Action(() =>
            {
                SetTextKf(Text.Get("app.values.format.kf", new TextFormatValue(StateCurrent.KfValue)));
                CurrentValue = StateCurrent.KfValue;
            });
        }

        private void TickIntervals(long targetValue)
        {
            if (_currentTargetValue == targetValue)
            {
                return;
            }

            _currentTargetValue = targetValue;
            var startValue = CurrentValue;

            // Eases from the shown value rather than the previous target, so a new target arriving
            // mid-easing continues smoothly. Values below 100 are shown as 100.
            Path = CPath.Create()
                .EasingLinear(_tickTime, startValue, targetValue, f =>
                {
                    CurrentValue = Math.Max((long)f, 100);
                    SetTextKf(Text.Get("app.values.format.kf", new TextFormatValue(CurrentValue)));
                });
        }

        private void SetTextKf(string text)
        {
            bool hasText = !string.IsNullOrEmpty(text);
            // An empty string hides the text object instead of showing blank text.
            _tbKf.gameObject.SetActive(hasText);
            
            if (hasText)
            {
                //Fix "." position Mspace
                string preProcessing = text.Replace(".",
                    string.Format("</mspace>.<mspace={0}>", _tbKf.fontSize * _mSpaceRate));
                // With W = fontSize × _mSpaceRate, "1.50" becomes
                // <mspace=W>1</mspace>.<mspace=W>50</mspace>. The digits are monospaced while the
                // point keeps its natural width.
                preProcessing = string.Format("<mspace={0}>{1}</mspace>", _tbKf.fontSize * _mSpaceRate,
                    preProcessing);
                _tbKf.text = preProcessing;
            }
        }

        private void OnHyperSpeedStateChanged()
        {
            if (Model.GetBool(Field.HyperSpeedState))
            {
                if (_turbo) return;
                var state = StateModel;
                // Time left, in milliseconds.
                var timeBonus = state.EndTime - state.CurrentTime;
                // Example: a shown 350 lies 10000 ms into the curve and a target of 1100 lies at
                // 20000 ms, so deltaTime is 10000. With 5000 ms left the rate is 2, and the
                // remaining curve time is covered in 5 real seconds.
                var deltaTime = CalcTimeFromKf(state.KfValue) - CalcTimeFromKf(CurrentValue);
                _turboRate = (float)deltaTime / timeBonus;
                // Places the curve origin so the curve yields the currently shown value right now;
                // for a shown 350, the origin is 10 s before now.
                _turboStartTime = Time.time - CalcTimeFromKf(CurrentValue)/1000f;
                _turboCurrentTime = Time.time;
                _turboEndTime = _turboCurrentTime + timeBonus / 1000f;
                _turboTargetKf = state.KfValue;
                _turbo = true;
            }
            else
            {
                _turbo = false;
            }
        }

        private ulong CalcKf(float time, float startTime)
        {
            var t = time - startTime;
            // Kf as a function of seconds since the curve origin; for example, t = 10 gives 100 +
            // 2.5 × 100 = 350.
            return (ulong)(100.0 + 2.5f * t * t);
        }

        private ulong CalcTimeFromKf(long kf)
        {
            // Inverse of CalcKf, in milliseconds; for example, 1100 gives sqrt(400) × 1000 =
            // 20000.
            return (ulong)(Math.Sqrt((kf - 100.0) / 2.5) * 1000);
        }
    }
}
