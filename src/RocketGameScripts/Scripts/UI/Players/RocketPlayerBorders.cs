/*
 * Shows or hides the edge glows and borders of one seat, and resizes its borders from the number
 * of seats and whether the row fills the area.
 */
using System;
using org.ElvoMex.Core.Tools;
using org.ElvoMex.Core.Utils;
using UnityEngine;

namespace RocketGame.UI.Players
{
    [Serializable]
    public class RocketPlayerBorders
    {
        [SerializeField] private GameObject _glowLeft;
        [SerializeField] private GameObject _glowRight;

        [SerializeField] private RectTransform _borderLeft;
        [SerializeField] private RectTransform _borderRight;

        [SerializeField] private float _borderNormalSize = 12.2f;

        public void SetBorderSettings(int playersAll, int indexThis, float areaWidth, float playerWidth) {
            var left = indexThis == 0;
            var right = indexThis == playersAll - 1;
            var playerAllWidth = playersAll * playerWidth;
            // The row counts as filling the area when it is as wide or wider, with a float
            // tolerance; 4 seats of 300 in a 1000 area give 1200, so true.
            var isCenter = playerAllWidth > areaWidth || StaticUtils.FEquals(playerAllWidth, areaWidth);
            // Width shrinks only past five seats: 4 seats keep 12.2, while 10 seats give 12.2 * 5
            // / 10 = 6.1.
            var borderScaled = _borderNormalSize * (5f / Mathf.Max(5f, playersAll));  
            
            // Outer glows show only on the first and last seat, and only when the row leaves space
            // beside it.
            _glowLeft.SetActive(left && !isCenter);
            _glowRight.SetActive(right && !isCenter);
            
            // When the row fills the area, the outermost borders are hidden and the inner ones
            // stay.
            _borderLeft.gameObject.SetActive(!isCenter || !left);
            _borderRight.gameObject.SetActive(!isCenter || !right);
            
            _borderLeft.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, borderScaled);
            _borderRight.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, borderScaled);
        }
    }
}
