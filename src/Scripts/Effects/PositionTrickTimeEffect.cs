/*
 * Maps the trick effect's 0-to-1 value to a local position between the default and effect points,
 * and reads the current position back as such a value.
 */
using RocketFootball.Utils;

namespace RocketFootball.Effects
{
    using UnityEngine;

    public class PositionTrickTimeEffect : ATrickTimeEffect
    {
        [Space] [SerializeField] private Vector3 _defaultLocalPosition;
        [SerializeField] private Vector3 _effectLocalPosition;

        protected override float GetCurrentEffectValue()
        {
            return VectorUtils.InverseLerp(_defaultLocalPosition, _effectLocalPosition, transform.localPosition);
        }

        protected override void SetEffectValue(float value)
        {
            transform.localPosition = Vector3.Lerp(_defaultLocalPosition, _effectLocalPosition, value);
        }
    }
}
