using RocketFootball.Utils;

namespace RocketFootball.Effects
{
    using UnityEngine;

    public class ScaleTrickTimeEffect : ATrickTimeEffect
    {
        /// <summary>
        /// Maps a 0..1 effect value onto localScale between the two vectors. Vector3.Lerp clamps
        /// outside that range.
        /// </summary>
        [SerializeField] private bool _3D;
        [SerializeField] private float _defaultScale;
        [SerializeField] private float _effectScale;
        [SerializeField] private Vector3 _defaultScaleVector;
        [SerializeField] private Vector3 _effectScaleVector;

        protected override float GetCurrentEffectValue()
        {
            return
                VectorUtils.InverseLerp(_defaultScaleVector, _effectScaleVector, transform.localScale);
        }

        protected override void SetEffectValue(float value)
        {
            transform.localScale = Vector3.Lerp(_defaultScaleVector, _effectScaleVector, value);
        }
    }
}
