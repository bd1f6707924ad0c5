/*
 * Scales a particle system's emission rate with trick progress.
 */
namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;
    
    public class TrickEffectParticleEmissionRateController : Binder
    {
        [SerializeField] private ParticleSystem _particleSystem;
        [SerializeField] private float _minEmission;
        [SerializeField] private float _maxEmission;
        [SerializeField] private AnimationCurve _animationCurve;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            this.AutoBind<float>("OnFootballTrickProgressChanged", OnProgressChanged);
        }

        private void OnProgressChanged(float progress)
        {
            var emission = _particleSystem.emission;
            // The emission module writes through to the system without reassignment. With min 10,
            // max 50 and a curve value of 0.5, the rate multiplier is 30.
            emission.rateOverTimeMultiplier = Mathf.Lerp(_minEmission, _maxEmission, _animationCurve.Evaluate(progress));
        }
    }
}
