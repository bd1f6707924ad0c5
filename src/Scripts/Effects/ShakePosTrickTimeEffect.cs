/*
 * Shakes the object's local position around a rest point while trick time runs, and optionally
 * once more when it ends. The start and stop events choose between a looping shake, a finite shake
 * and a reset. Progress events only cache the value that later shapes shakes through the time and
 * intensity curves. Each shake segment picks a random point in the min/max box and blends toward
 * it from the current position.
 */
using org.ElvoMex.Core.Path;

namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;

    public class ShakePosTrickTimeEffect : Binder
    {
        [Space] [SerializeField] private Vector3 _minShakePos;
        [SerializeField] private Vector3 _maxShakePos;
        [SerializeField] private bool _manualSetStartPosition;
        /// <summary>
        /// Rest position; filled from the position at Awake unless _manualSetStartPosition is set.
        /// </summary>
        [SerializeField] private Vector3 _startPos;
        [SerializeField] private int _shakeTimes = 4;
        [SerializeField] private float _oneShakeDuration = 0.1f;
        [Space] [SerializeField] private AnimationCurve _shakeTimeMultCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        [SerializeField] private AnimationCurve _shakeIntensityMultCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        [SerializeField] private bool _circularSpread = true;
        [Space] [SerializeField] private bool _isLoopOnStart;
        [Space] [SerializeField] private bool _playOnStart = true;
        [SerializeField] private bool _playOnEnd;
        [SerializeField] private bool _playOnlyOnEndSuccess;

        private float _trickProgress;
        
        public ShakePosTrickTimeEffect()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            if (!_manualSetStartPosition)
            {
                _startPos = transform.localPosition;
            }
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            this.AutoBind<float>("OnFootballTrickProgressChanged", OnTrickProgressChanged);
            AutoBind("OnStartTrickTime", OnStartTrickTime);
            this.AutoBind<bool>("OnStopTrickTime", OnStopTrickTime);
        }

        private void OnTrickProgressChanged(float value)
        {
            _trickProgress = value;
        }

        private void OnStartTrickTime()
        {
            if (_playOnStart)
            {
                StartShakeAnim(_isLoopOnStart);
            }
            else
            {
                StopShakeAnim();
            }
        }

        private void OnStopTrickTime(bool isSuccess)
        {
            // Non-short-circuit | on bools gives the same result. For example, end-only-on-success
            // with a failed trick evaluates to false and resets.
            if (_playOnEnd && (!_playOnlyOnEndSuccess | isSuccess))
            {
                StartShakeAnim(false);
            }
            else
            {
                StopShakeAnim();
            }
        }

        private void StartShakeAnim(bool isLoop)
        {
            // These locals are shared by every segment, and each segment's action overwrites them
            // before its blend runs.
            var startPos = Vector3.zero;
            var endPos = Vector3.zero;
            var timeMult = _shakeTimeMultCurve.Evaluate(_trickProgress);
            var intensityMult = _shakeIntensityMultCurve.Evaluate(_trickProgress);
            
            void PrepareOneShake()
            {
                // Appends one segment to Path, so Path must exist before this is called.
                EasingPath.EasingLinear(Path.Action(() =>
                        {
                            timeMult = _shakeTimeMultCurve.Evaluate(_trickProgress);
                            intensityMult = _shakeIntensityMultCurve.Evaluate(_trickProgress);
                            startPos = transform.localPosition;
                            // Min/Max keep the range valid whichever of the two bounds is larger
                            // on each axis.
                            endPos = new Vector3(
                                Random.Range(Mathf.Min(_minShakePos.x, _maxShakePos.x), Mathf.Max(_minShakePos.x, _maxShakePos.x)),
                                Random.Range(Mathf.Min(_minShakePos.y, _maxShakePos.y), Mathf.Max(_minShakePos.y, _maxShakePos.y)),
                                Random.Range(Mathf.Min(_minShakePos.z, _maxShakePos.z), Mathf.Max(_minShakePos.z, _maxShakePos.z))
                            );

                            var endPosDif = endPos - _startPos;

                            if (_circularSpread)
                            {
                                var posDif = startPos - _startPos;
                                // Flips the x and y offsets when they point the same way as the
                                // current displacement, so successive shakes cross the rest point;
                                // z is left alone. With rest at zero, current (0.2,-0.1,0) and
                                // offset (0.3,0.4,0), x flips and the result is (-0.3,0.4,0).
                                // Mathf.Sign(0) is 1, so from rest a positive offset flips
                                // negative.
                                endPosDif = new Vector3(
                                    Mathf.Sign(endPosDif.x) == Mathf.Sign(posDif.x) ? -endPosDif.x : endPosDif.x,
                                    Mathf.Sign(endPosDif.y) == Mathf.Sign(posDif.y) ? -endPosDif.y : endPosDif.y,
                                    endPosDif.z
                                );
                            }
                            // Intensity scales the offset from rest, not the random point itself.
                            endPos = _startPos + endPosDif * intensityMult;
                        }), _oneShakeDuration * timeMult, 0f, 1f,
                    progress =>
                    {
                        transform.localPosition = Vector3.Lerp(startPos, endPos, progress);
                    });
            }

            Path?.StopPath();
            Path = new CPath(isLoop);

            if (isLoop)
            {
                PrepareOneShake();
            }
            else
            {
                // Finite shake: _shakeTimes segments whose durations are fixed from the progress
                // at start, then one segment back to rest. A count of 0 leaves only the return.
                for (int i = 0; i < _shakeTimes; i++)
                {
                    PrepareOneShake();
                }
                EasingPath.EasingLinear(Path.Action(() =>
                    {
                        startPos = transform.localPosition;
                    }), _oneShakeDuration, 0f, 1f,
                    progress =>
                    {
                        // The return uses the base duration without timeMult.
                        transform.localPosition = Vector3.Lerp(startPos, _startPos, progress);
                    });
            }
        }

        private void StopShakeAnim()
        {
            Path?.StopPath();
            Path = null;
            // Snaps straight to rest with no blend.
            transform.localPosition = _startPos;
        }
    }
}
