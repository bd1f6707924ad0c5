/*
 * Animates a RectTransform from its starting anchored position toward _targetPoint while shrinking
 * it. X moves linearly, y follows _animationCurve, and scale goes from the starting size to
 * _targetScaleOffset times that size. SetProgress stores the caller's global progress, and Run
 * starts an eased move from the matching point, so SetProgress must come before Run. Stop ramps a
 * time multiplier down, which slows the moving path in Update until it halts. ResetThis drops both
 * paths and puts back the position and scale captured in Awake.
 */
using System.Diagnostics;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Anims;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace RocketGame.Bg
{
    public class CurvedMover : MonoBehaviour, IObjectProgress
    {
        [SerializeField] private RectTransform _targetPoint;
        [SerializeField] private AnimationCurve _animationCurve;
        [SerializeField] private float _stoppingDuration = 2;
        [SerializeField] private EEasingType _easingType;
        [SerializeField] private float _duration;
        [SerializeField] private float _targetScaleOffset = 0.5f;
        /// <summary>
        /// Global progress at which the move counts as finished; Run past this value snaps to the
        /// end pose instead of animating.
        /// </summary>
        [SerializeField] private float _maxGlobalProgress = 0.0625f;

        private CPath _stoppingPath;
        private CPath _movingPath;
        private RectTransform _rectTransform;
        private Vector2 _defaultPosition;
        private Vector2 _defaultScale;
        private float _globalProgress;
        /// <summary>
        /// Multiplies the moving path's time step. It is 1 while running, is driven toward 0 by
        /// Stop, and is set back to 1 only by ResetThis.
        /// </summary>
        private float _stoppingRate = 1;

        private void Awake()
        {
            _rectTransform = GetComponent<RectTransform>();
            // Captured once, so ResetThis always returns to the pose the object had at Awake, not
            // to any later pose.
            _defaultPosition = _rectTransform.anchoredPosition;
            _defaultScale = _rectTransform.localScale;
            _movingPath = CPath.Create();
        }

        private void Update()
        {
            // Scaling delta time by _stoppingRate lets Stop slow the move without touching the
            // easing itself; the null checks cover the paths cleared by ResetThis.
            _movingPath?.DoUpdate(Time.deltaTime * _stoppingRate);
           // The stopping ramp runs on unscaled delta time, so it finishes in _stoppingDuration
           // even while it slows the move.
           _stoppingPath?.DoUpdate(Time.deltaTime);
        }

        public void SetProgress(float globalProgress)
        {
            _globalProgress = globalProgress;
        }

        public void Run()
        {
            Move();
        }

        public void Stop()
        {
            _stoppingPath = CPath.Create();
            
            // Each step of the ramp from 1 to 0 writes t into _stoppingRate, so the move
            // decelerates over _stoppingDuration seconds.
            EasingPath.EasingLinear(_stoppingPath, _stoppingDuration, 1, 0,(t) =>
            {
                _stoppingRate = t;
            });
        }

        public void ResetThis()
        {
            // With the paths nulled, Update advances nothing until Run or Stop creates new ones.
            _movingPath = null;
            _stoppingPath = null;
            _stoppingRate = 1;
            _rectTransform.anchoredPosition = _defaultPosition;
            transform.localScale = _defaultScale;
        }
        
        private void Move()
        {
            _movingPath = CPath.Create();

            // The fresh empty path above replaces any running move, so this early return leaves
            // nothing animating after the snap to value 1.
            if (_globalProgress > _maxGlobalProgress)
            { 
                UpdatePos(1);
                return;
            }
            // Maps global progress onto 0..1 of the move; for example, 0.03125 against the default
            // cap 0.0625 gives 0.5.
            var progress = Mathf.Clamp01(_globalProgress / _maxGlobalProgress);
            // Eases from progress to 1 over only the remaining share of _duration; with progress
            // 0.5 and _duration 4, it covers 0.5 to 1 in 2 seconds.
            EasingTools.GetEasingFunc(_easingType).Invoke(_movingPath, _duration * (1 - progress), progress, 1, UpdatePos);
        }

        private void UpdatePos(float value)
        {
            float posX = Mathf.Lerp(_defaultPosition.x, _targetPoint.anchoredPosition.x, value);
            // LerpUnclamped lets curve values outside 0..1 carry y past the target or below the
            // start, while x above stays clamped.
            float posY = Mathf.LerpUnclamped(_defaultPosition.y, _targetPoint.anchoredPosition.y, _animationCurve.Evaluate(value));
            _rectTransform.anchoredPosition = new Vector2(posX, posY);
            // At value 1, scale is _defaultScale times _targetScaleOffset, so the default 0.5
            // halves the size.
            transform.localScale = Vector2.Lerp(_defaultScale, _defaultScale * _targetScaleOffset, value);
        }
    }
}
