/*
 * Scales this object's localScale between _from and _to by the blend value. The Transform is
 * cached once in Init.
 */
using UnityEngine;

namespace org.ElvoMex.Tools
{
    public class AxAnimBlendScale : AxAnimBlend
    {
        [SerializeField] private Vector3 _from;
        [SerializeField] private Vector3 _to;
        private Transform _transform;

        protected override void SetValues(float f)
        {
            _transform.localScale = Vector3.Lerp(_from, _to, f);
        }
        protected override void Init()
        {
            _transform = GetComponent<Transform>();
        }
    }
}
