/*
 * Converts this UI element's position to a world point via the parent canvas's world camera, or
 * Camera.main when that is missing.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Utils;
using UnityEngine;

namespace RocketGame.Tools
{
    public class PointCanvasToWorld2D : MonoBehaviour
    {
        private Camera _cameraMain;

        void Start()
        {
            _cameraMain = GetComponentInParent<Canvas>()?.worldCamera ?? Camera.main;
        }

        public Vector3 GetPos(float? z = null)
        {
            var screenPos = RectTransformUtility.WorldToScreenPoint(_cameraMain, transform.position);
            // The screen point carries no depth, so the result lies in the camera's own plane; the
            // optional z replaces that coordinate.
            var worldPos = _cameraMain.ScreenToWorldPoint(screenPos);
            if (z != null)
            {
                worldPos = worldPos.SetZ((float)z);
            }

            return worldPos;
        }
    }
}
