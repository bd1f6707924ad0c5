/*
 * Maps blend progress onto a UIEffect component. For each enabled flag, the matching curve is
 * evaluated at the progress and written to the transition rate or the color intensity.
 */
using Coffee.UIEffects;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.ForPlugins
{
    public class AxAnimUIEffectBlend : AxAnimBlend
    {
        [SerializeField] private UIEffect _effect;
        [SerializeField] private bool _transitionRate;
        [SerializeField] private AnimationCurve _transitionRateRange;
        [SerializeField] private bool _colorIntensity;
        [SerializeField] private AnimationCurve _colorIntensityRange;
        
        /// <summary>
        /// A property whose flag is off is left untouched. At progress 0.5, transitionRate receives
        /// the curve's value at 0.5.
        /// </summary>
        protected override void SetValues(float f)
        {
            if (_transitionRate)
            {
                _effect.transitionRate = _transitionRateRange.Evaluate(f);
            }

            if (_colorIntensity)
            {
                _effect.colorIntensity = _colorIntensityRange.Evaluate(f);
            }
        }
    }
}
