/*
 * Moves this object's world position between two transforms. Their positions are read on every
 * step, so the motion follows them if they move. The Transform is cached in Init.
 */
using UnityEngine;

namespace org.ElvoMex.Tools
{
    public class AxAnimBlendPos : AxAnimBlend
    {
        [SerializeField] protected Transform pointStart, pointEnd;

        private Transform _transform;

        protected override void SetValues(float f)
        {
            _transform.position = Vector3.Lerp(pointStart.position, pointEnd.position, f);
        }
        protected override void Init()
        {
            _transform = GetComponent<Transform>();
        }
    }
}
