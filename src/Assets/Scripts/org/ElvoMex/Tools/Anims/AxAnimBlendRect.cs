/*
 * Variant of the position blend for UI elements that lerps localPosition rather than world
 * position. It can push the two endpoints apart by half the rect's size on either axis.
 */
using UnityEngine;

namespace org.ElvoMex.Tools
{
    [RequireComponent(typeof(RectTransform))]
    public class AxAnimBlendRect : AxAnimBlendPos
    {
        [SerializeField] protected bool addOffsetFromSizeX;
        [SerializeField] protected bool addOffsetFromSizeY;
        [SerializeField] protected bool invertOffsetX;
        [SerializeField] protected bool invertOffsetY;
        private RectTransform _rt;
        private Vector3 _offset;
        protected override void Start()
        {
            base.Start();
            _offset = Vector3.zero;
            if (addOffsetFromSizeX)
            {
                // Takes half the width, so a 200-wide rect gives 100. The start is shifted by
                // minus the offset and the end by plus the offset. Inverting flips which way each
                // endpoint moves.
                _offset.x = _rt.rect.size.x / 2;
            }
            if (addOffsetFromSizeY)
            {
                _offset.y = _rt.rect.size.y / 2;
            }
            if (invertOffsetX)
            {
                _offset.x *= -1;
            }
            if (invertOffsetY)
            {
                _offset.y *= -1;
            }
        }
        protected override void SetValues(float f)
        {
            // Uses the endpoints' localPosition values, so they are only meaningful when they
            // share this rect's parent space.
            _rt.localPosition = Vector3.Lerp(pointStart.localPosition - _offset, pointEnd.localPosition + _offset, f);
        }
        protected override void Init()
        {
            base.Init();
            _rt = GetComponent<RectTransform>();
        }

    }
}
