/*
 * Rocks the object's local rotation back and forth while trick time runs. Swing duration and size
 * are scaled by curves of the latest trick progress. Progress events only cache the value; the
 * start event builds a path of swings, and the stop event resets rotation to identity.
 */
using org.ElvoMex.Core.Path;

namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;

    public class RotateTrickTimeEffect : Binder
    {
        [SerializeField] private float _oneRotationDuration = 0.1f;
        /// <summary>
        /// Both multiplier curves are flat at 1 by default, so progress changes nothing until they
        /// are edited.
        /// </summary>
        [Space] [SerializeField] private AnimationCurve _rotationTimeMultCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        [SerializeField] private AnimationCurve _rotationIntensityMultCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        [Space] [SerializeField] private Vector3 _rotationMax;
        [Space] [SerializeField] private bool _playOnStart = true;

        private float _trickProgress;
        /// <summary>
        /// Holds the rotation reached so far. It is kept here rather than read from the transform
        /// because localEulerAngles reads back in 0 to 360, which would break the sign test.
        /// </summary>
        private Vector3 _lastStartRotation = Vector3.zero;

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
                StartShakeAnim();
            }
            else
            {
                StopRotateAnim();
            }
        }

        private void OnStopTrickTime(bool isSuccess)
        {
            StopRotateAnim();
        }

        private void StartShakeAnim()
        {
            var startRotation = _lastStartRotation;
            var endRotation = Vector3.zero;
            var timeMult = _rotationTimeMultCurve.Evaluate(_trickProgress);
            var intensityMult = _rotationIntensityMultCurve.Evaluate(_trickProgress);

            Path?.StopPath();
            Path = new CPath(true);
            
            // The duration argument is evaluated now, so later updates to timeMult inside the
            // action don't change it.
            EasingPath.EasingLinear(Path.Action(() =>
                    {
                        // Progress is re-read each time this action runs, so swing size follows
                        // the trick.
                        timeMult = _rotationTimeMultCurve.Evaluate(_trickProgress);
                        intensityMult = _rotationIntensityMultCurve.Evaluate(_trickProgress);
                        startRotation = _lastStartRotation;
                        endRotation = new Vector3(
                            Random.Range(0f, _rotationMax.x),
                            Random.Range(0f, _rotationMax.y),
                            Random.Range(0f, _rotationMax.z)
                        );
                        var sing = 1f;

                        // Alternates sides: from a start with no negative component the next
                        // target is negative, otherwise positive. With _rotationMax (0,0,10) and
                        // intensity 1, the first swing aims at z in -10..0 and the next at 0..10.
                        if (startRotation.x >= 0f && startRotation.y >= 0f && startRotation.z >= 0f)
                        {
                            sing = -1f;
                        }
                        endRotation = new Vector3(
                            endRotation.x * intensityMult * sing,
                            endRotation.y * intensityMult * sing,
                            endRotation.z * intensityMult * sing
                        );
                    }), _oneRotationDuration * timeMult, 0f, 1f,
                progress =>
                {
                    // Stored every frame so the next swing starts from the current angle.
                    _lastStartRotation = Vector3.Lerp(startRotation, endRotation, progress);
                    transform.localEulerAngles = _lastStartRotation;
                });
        }

        private void StopRotateAnim()
        {
            Path?.StopPath();
            Path = null;
            transform.localRotation = Quaternion.identity;
            _lastStartRotation = Vector3.zero;
        }
    }
}
