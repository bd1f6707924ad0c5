/*
 * Keeps a world-space target following a UI point, converted through PointCanvasToWorld2D while
 * keeping the target's own z, plus an offset scaled by screen aspect. Updates run every frame when
 * updateTime is zero or less, otherwise every updateTime seconds, and are skipped while IsActive
 * is false.
 */
using System.Collections;
using UnityEngine;

namespace RocketGame.Tools
{
    public class RectPosCopyToWorld : MonoBehaviour
    {
        public Transform target;
        public PointCanvasToWorld2D pointCanvasToWorld2D;
        public float updateTime;
        public Vector3 offset;
        public bool IsActive { get; set; } = true;

        private float _screenSizeRate;

        void Start()
        {
            // Aspect relative to 16:9, computed once: 1920x1080 gives 1, 2400x1080 gives about
            // 1.25.
            _screenSizeRate = (float)Screen.width / Screen.height / (16f / 9f);
            StartCoroutine(OnSetPosCycle());
        }

        private void SetPos()
        {
            target.position = pointCanvasToWorld2D.GetPos(target.position.z) + offset * _screenSizeRate;
        }

        private IEnumerator OnSetPosCycle()
        {
            while (true)
            {
                if (updateTime <= 0)
                {
                    yield return null;
                }
                else
                {
                    yield return new WaitForSeconds(updateTime);
                }

                if (IsActive)
                {
                    SetPos();
                }
            }
        }
    }
}
