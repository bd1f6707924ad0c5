/*
 * Drives a single value from 0 to durationCurve along an eased path, maps it through an
 * AnimationCurve and hands the result to the subclass's SetValues. Play builds a CPath, either
 * looping or a delayed one-shot. The easing function from EasingTools fills that path with steps
 * whose callback records the curve point and applies the value. Stop either snaps back to the
 * curve's start or eases back from the last curve point. Init runs once, lazily, before any value
 * is set.
 */
using UnityEngine;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Anims.AnimCore;

namespace org.ElvoMex.Tools
{
    public abstract class AxAnimBlend : AxAnim, IAxAnimSetValues
    {
        [SerializeField] protected AnimationCurve blend;
        [SerializeField] protected float time;
        [SerializeField] protected EEasingType easingType;
        [SerializeField] protected bool loop;
        [SerializeField] protected float _delay;
        [SerializeField] private bool _resetOnAwake;
        [SerializeField] protected bool resetOnStop;
        [SerializeField] protected bool _reverseOnStop;
        [SerializeField] protected float _timeOnStop;
        [SerializeField] protected bool _blockDoublePlay;
        [SerializeField] private float _blendValue;
        [SerializeField] protected float durationCurve = 1;
        /// <summary>
        /// Last eased position on the curve axis, used by the double-play check and by the reverse
        /// on Stop.
        /// </summary>
        private float _curvePoint;
        private bool _isInit;

        public float Time => time;
        public float Delay => _delay;

        protected override void Awake()
        {
            // Init runs before anything else in Awake, so subclass references exist before
            // ResetThis applies a value.
            CheckAndInit();
            base.Awake();
            if (_resetOnAwake)
                ResetThis();
        }
        public override void Play()
        {
            CheckAndInit();
            if (_blockDoublePlay)
            {
                // With _blockDoublePlay set, Play is ignored while the path is playing. For a
                // non-looping blend it is also ignored once the curve point is within 0.01 of
                // durationCurve, meaning the end was reached.
                if (Path?.IsPlaying == true || !loop && StaticUtils.FEquals(_curvePoint, durationCurve, 0.01f))
                    return;
            }

            if (loop)
            {
                Path = CPath.CreateLoop();
            }
            else
            {
                // The start value is applied immediately, so the target shows the curve's first
                // value during the delay.
                SetValuesWithLog(blend.Evaluate(0));
                Path = CPath.Create().Wait(_delay);
            }

            // Eases f from 0 to durationCurve over time. Each step evaluates the curve at f and
            // stores f as the curve point.
            EasingTools
                .GetEasingFunc(easingType)
                .Invoke(Path, time, 0, durationCurve, (f) => SetValuesWithLog(blend.Evaluate(f), f));
        }
        public override void Stop()
        {
            if (Path != null)
                Path.Loop = false;
            if (resetOnStop)
                ResetThis();
            else if( _reverseOnStop )
            {
                Path = CPath.Create();
                // Eases from the last curve point back to 0 over _timeOnStop. For example,
                // stopping at 0.6 with durationCurve 1 runs 0.6 down to 0.
                EasingTools
                    .GetEasingFunc(easingType)
                    .Invoke(Path, _timeOnStop, _curvePoint, 0, (f) => SetValuesWithLog(blend.Evaluate(f), f));
            }

        }
        public override void ResetThis()
        {
            Path = null;
            // The curve point falls back to its default of 0, so a later Play is not blocked as
            // finished.
            SetValuesWithLog(blend.Evaluate(0));
        }
        protected void SetValuesWithLog(float value, float curvePoint = 0)
        {
            _blendValue = value;
            _curvePoint = curvePoint; 
            // Also guarding here covers values applied before Awake has run.
            CheckAndInit();
            SetValues(value);
        }
        private void CheckAndInit()
        {
            if (!_isInit)
            {
                _isInit = true;
                Init();
            }
        }
        protected virtual void Init() { }
        protected abstract void SetValues(float f);
        void IAxAnimSetValues.SetValues(float f)
        {
            SetValues(f);
        }
    }
}
