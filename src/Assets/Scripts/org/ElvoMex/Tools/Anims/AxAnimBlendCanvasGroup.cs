/*
 * Fades a CanvasGroup by lerping its alpha from _start to _end. Mathf.Lerp clamps the blend to
 * 0..1.
 */
using UnityEngine;

namespace org.ElvoMex.Tools
{
    public class AxAnimBlendCanvasGroup : AxAnimBlend
    {
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] protected float _start;
        [SerializeField] protected float _end;

        protected override void SetValues(float f)
        {
            _canvasGroup.alpha = Mathf.Lerp(_start, _end, f);
        }
    }
}
