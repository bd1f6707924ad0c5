/*
 * Drives a transform from AnimConfig. Play builds a path that optionally waits, then eases a
 * progress value from 0 to 1 over TimeAnim and passes each value to SetValues, which applies the
 * enabled scale, rotation and move curves. The last progress is kept in _currentPathRate, so Stop
 * can reverse from the point reached and double-play blocking can tell that a one-shot has
 * finished. Flags choose looping, disabling the object, and what Stop does.
 */
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    public class AxScriptableAnim : AxAnim, IAxAnimSetValues
    {
        [SerializeField] protected AnimConfig cfg;
        [field: SerializeField] public bool Loop { get; set; } = false;
        [SerializeField] protected bool continueToEndOnStop = true;
        [SerializeField] protected bool resetOnStop = false;
        [SerializeField] protected float delayPlay = 0;

        [SerializeField] protected bool _resetOnAwake;
        [SerializeField] protected bool _reverseOnStop;
        [SerializeField] protected bool _blockDoublePlay;
        [SerializeField] protected bool _disableAfterPlay;
        [SerializeField] protected bool _disableOnStop;
        
        private Transform _tr;
        /// <summary>
        /// Last progress written, between 0 and 1; it stays at 1 after a one-shot completes.
        /// </summary>
        private float _currentPathRate;
        
        /// <summary>
        /// Caches the transform on first use.
        /// </summary>
        protected Transform TransformThis => _tr ?? (_tr = transform);
        public AnimConfig CFG => cfg;
        public bool IsPlaying => Path != null && Path.IsPlaying;
        
        protected override void Awake()
        {
            // Resetting in Awake writes progress 0 before the first frame.
            if(_resetOnAwake) ResetThis();
        }

        public override void Play()
        {
            if (_blockDoublePlay)
            {
                // Play is blocked while a path is playing, or when a non-looping run has already
                // reached 1 (within 0.001). ResetThis, or a reverse back to 0, allows Play again.
                if ((Path != null && Path.IsPlaying) || (!Loop && StaticUtils.FEquals(_currentPathRate, 1f, 0.001f)))
                    return;
            }
            
            Path = Loop ? CPath.CreateLoop() : CPath.Create();
            if (delayPlay > 0)
            {
                Path.Wait(delayPlay);
            }
            // GetEasingFunc picks the easing curve by type. With TimeAnim 0.5 and linear easing,
            // progress is 0.5 after 0.25 seconds.
            EasingTools.GetEasingFunc(cfg.EasingType).Invoke(Path, cfg.TimeAnim, 0f, 1f, SetValues);

            
            // The disable step is appended after the easing, so it runs once progress has reached
            // 1.
            if (!Loop && _disableAfterPlay)
            {
                Path.Action(() => gameObject.SetActive(false));
            }
        }

        public override void Stop()
        {
            // A looping path is not cleared; only its Loop flag is turned off.
            if (Loop)
            {
                if (Path != null)
                    Path.Loop = false;
            }
            else if(!continueToEndOnStop)
            {
                // Without continueToEndOnStop, a one-shot is cut off at its current progress.
                Path = null;
            }
            
            // The reverse eases from the progress reached back to 0 in proportional time. Stopped
            // at 0.6 with TimeAnim 2, it runs for 1.2 seconds from 0.6 down to 0.
            if (_reverseOnStop)
            {
                Path = CPath.Create();
                EasingTools.GetEasingFunc(cfg.EasingType).Invoke(Path, cfg.TimeAnim * _currentPathRate, _currentPathRate, 0f,
                    SetValues);
            }

            // The reset runs after any reverse, so when both flags are set the reverse path is
            // cleared and the values jump straight to 0.
            if (resetOnStop)
            {
                ResetThis();
            }
            
            // When a reverse path exists, the disable step is queued after it, so the object is
            // hidden only once the reverse has finished.
            if(_disableOnStop)
                (Path ?? CPath.Create()).Action(() => gameObject.SetActive(false));
        }

        public override void ResetThis()
        {
            Path = null;
            
            SetValues(0);
        }
        
        /// <summary>
        /// Rotation and movement are applied here only in curve mode; the speed-based modes are
        /// handled by subclasses such as the idle variant.
        /// </summary>
        protected void SetValues(float f)
        {
            _currentPathRate = f;
            
            if (cfg.ScaleAnim)
            {
                SetScale(f);
            }

            if (cfg.RotateAnim && cfg.RotateWithCurves)
            {
                TransformThis.localEulerAngles = new Vector3(cfg.RotateX.Evaluate(f), cfg.RotateY.Evaluate(f), cfg.RotateZ.Evaluate(f));
            }

            if (cfg.MoveAnim && cfg.MoveWithCurves)
            {
                TransformThis.localPosition = new Vector3(cfg.MoveX.Evaluate(f), cfg.MoveY.Evaluate(f), cfg.MoveZ.Evaluate(f));
            }
        }

        /// <summary>
        /// The explicit interface implementation lets outside code set progress through
        /// IAxAnimSetValues while SetValues itself stays protected.
        /// </summary>
        void IAxAnimSetValues.SetValues(float f) => SetValues(f);

        /// <summary>
        /// Virtual so that subclasses can change how scale is applied.
        /// </summary>
        protected virtual void SetScale(float f)
        {
            if (cfg.Scale3d)
            {
                TransformThis.localScale = new Vector3(cfg.ScaleX.Evaluate(f), cfg.ScaleY.Evaluate(f), cfg.ScaleZ.Evaluate(f));
            }
            else
            {
                TransformThis.localScale = Vector3.one * cfg.Scale.Evaluate(f);
            }
        }
    }
}
