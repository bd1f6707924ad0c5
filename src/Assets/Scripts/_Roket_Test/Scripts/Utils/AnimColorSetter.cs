/*
 * Animates the Graphic's color linearly from its color at call time to the target over time
 * seconds, lerping by a 0-to-1 factor through an easing path.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Tools
{
    public class AnimColorSetter : MonoBehaviourTool
    {
        public Graphic colorizer;

        public void SetColor(float time,Color color)
        {
            var colorCurrent = colorizer.color;
            Path = EasingPath.EasingLinear(CPath.Create(), time, 0, 1, (f) => { colorizer.color = Color.Lerp(colorCurrent, color, f); });
        }
    }
}
