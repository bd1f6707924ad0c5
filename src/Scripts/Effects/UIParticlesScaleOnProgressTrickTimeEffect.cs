/*
 * Sizes a UI particle effect from trick progress while trick time runs. Start resets it and turns
 * it on, and progress events rescale it. Stop either plays a scale animation on success or resets
 * it.
 */
using Coffee.UIExtensions;
using org.ElvoMex.Core.Path;

namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;

    public class UIParticlesScaleOnProgressTrickTimeEffect : Binder
    {
        [SerializeField] private UIParticle _targetParticles;
        [Space] [SerializeField] private AnimationCurve _scaleCurve;
        [Space] [SerializeField] private bool _animatedHide;
        [SerializeField] private float _animatedHideTime;
        [SerializeField] private AnimationCurve _animatedHideCurve;

        private bool _isEffectTurnedOn;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            this.AutoBind<float>("OnFootballTrickProgressChanged", OnTrickProgressChanged);
            AutoBind("OnStartTrickTime", OnStartTrickTime);
            this.AutoBind<bool>("OnStopTrickTime", OnStopTrickTime);
        }

        private void OnTrickProgressChanged(float value)
        {
            if (!_isEffectTurnedOn)
            {
                return;
            }

            // The curve is sampled at 1 minus progress, so progress 0.25 reads it at 0.75.
            _targetParticles.scale = _scaleCurve.Evaluate(Mathf.Clamp01(1f - value));
        }

        private void OnStartTrickTime()
        {
            Path?.StopPath();
            Path = null;
            // The curve at 0 gives the same size as a progress of 1.
            _targetParticles.scale = _scaleCurve.Evaluate(0f);
            _isEffectTurnedOn = true;
        }

        private void OnStopTrickTime(bool isSuccess)
        {
            if (!_isEffectTurnedOn)
            {
                // A stop without a matching start leaves the scale alone.
                return;
            }

            if (_animatedHide & isSuccess)
            {
                Path = EasingPath.EasingLinear(new CPath(), _animatedHideTime, 0f, 1f,
                    progress =>
                    {
                        // Sets the scale from _animatedHideCurve directly, not from _scaleCurve.
                        _targetParticles.scale = _animatedHideCurve.Evaluate(progress);
                    });
            }
            else
            {
                _targetParticles.scale = _scaleCurve.Evaluate(0f);
            }

            // Turned off at once so progress events can't override the hide animation.
            _isEffectTurnedOn = false;
        }
    }
}
