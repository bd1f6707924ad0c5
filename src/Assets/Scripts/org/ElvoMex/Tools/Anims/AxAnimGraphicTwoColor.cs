/*
 * Blends a Graphic's color between colorStart and colorEnd. With onlyAlpha set, only the alpha is
 * lerped between the two colors' alphas and passed to SetA on the current color. The Graphic is
 * cached in Init.
 */
using UnityEngine;
using UnityEngine.UI;
using org.ElvoMex.Core.Utils;

namespace org.ElvoMex.Tools
{
    [RequireComponent(typeof(Graphic))]
    public class AxAnimGraphicTwoColor : AxAnimBlend
    {
        [SerializeField] private Color colorStart;
        [SerializeField] private Color colorEnd;
        [SerializeField] private bool onlyAlpha;
        private Graphic _graphic;

        protected override void SetValues(float f)
        {
            _graphic.color = onlyAlpha
                             ? _graphic.color.SetA(Mathf.Lerp(colorStart.a, colorEnd.a, f))
                             : Color.Lerp(colorStart, colorEnd, f);
        }
        protected override void Init()
        {
            _graphic = GetComponent<Graphic>();
        }
    }
}
