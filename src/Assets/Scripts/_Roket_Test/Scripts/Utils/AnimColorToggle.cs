/*
 * Adds a boolean toggle on AnimColorSetter: true fades to activeColor, false to disableColor
 * (default half-transparent white), both over timeAnim seconds.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.Tools
{
    public class AnimColorToggle : AnimColorSetter
    {
        public float timeAnim = 0.3f;
        public Color disableColor = new Color(1, 1, 1, 0.5f);
        public Color activeColor = new Color(1, 1, 1, 1);
        public void SetColorActive(bool active)
        {
            SetColor(timeAnim, active ? activeColor : disableColor);
        }
    }
}
