/*
 * Animates one float property on the material of the attached Image from _startValue to _endValue
 * over _time seconds. Awake builds the path: a linear 0 to 1 progress is reshaped by _curve and
 * then lerped.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.UI.MaterialAnim
{
    [RequireComponent(typeof(Image))]
    public class UIMaterialFloatFieldAnimator : MonoBehaviourPath
    {
        [SerializeField] private float _startValue;
        [SerializeField] private float _endValue;
        [SerializeField] private string _fieldName;

        [SerializeField] private float _time = 1;

        [SerializeField] private AnimationCurve _curve;

        private Image _image;


        private void Awake()
        {
            _image = GetComponent<Image>();
            
            Path = EasingPath.EasingLinear(new CPath(true), _time, 0 , 1, progress =>
            {
                // Lerp clamps the curved value to 0..1, so with start 0 and end 10 a curve value
                // of 0.5 gives 5, while 1.3 gives only 10.
                var curved = _curve.Evaluate(progress);
                SetMaterialValue(Mathf.Lerp(_startValue, _endValue, curved));
            });
        }
        
        private void SetMaterialValue(float value)
        {
            _image.material.SetFloat(_fieldName, value);
        }
    }    
}
