/*
 * Moves a transform between two positions as the base blend reports progress. The position comes
 * from stored vectors, either as a local position or a RectTransform anchored position, or from
 * the local positions of two reference transforms.
 */
using UnityEngine;
using org.ElvoMex.Core;

namespace RocketGame.PilotCommon.Blends
{
    public class AxAnimBlendLocalPosDelay : org.ElvoMex.Tools.AxAnimBlend
    {
        /// <summary>
        /// Picks which position SetValues writes and where the start and end points come from.
        /// </summary>
        protected enum LocalPosModeEnum
        {
            [InspectorName("Vector 3 Local Pos")] VECTOR3,
            [InspectorName("Vector 3 Anchored Pos")] VECTOR3_ANCHORED,
            [InspectorName("Transform")] TRANSFORM,
        }

        [SerializeField] protected LocalPosModeEnum _blendMode;

        [SerializeField] protected Vector3 _pointStart;
        [SerializeField] protected Vector3 _pointEnd;
        
        /// <summary>
        /// TRANSFORM mode reads these transforms' localPosition, which only lines up with the
        /// animated object's space when they share its parent level.
        /// </summary>
        [SerializeField, Tooltip("На том же уровне вложенности, что и анимированный объект")] protected Transform _pointStartTransform;
        [SerializeField, Tooltip("На том же уровне вложенности, что и анимированный объект")] protected Transform _pointEndTransform;

        protected RectTransform _rectTransform;

        /// <summary>
        /// Resolved on first use and null when the object has no RectTransform, which makes the
        /// anchored mode log an error.
        /// </summary>
        private RectTransform RectTransform
        {
            get
            {
                if (!_rectTransform)
                    _rectTransform = transform as RectTransform;

                return _rectTransform;
            }
        }

        /// <summary>
        /// f is the blend progress from the base class; Vector3.Lerp clamps it, so 0 gives the
        /// start point, 1 gives the end point and 0.5 gives the midpoint.
        /// </summary>
        protected override void SetValues(float f)
        {
            switch (_blendMode)
            {
                case LocalPosModeEnum.VECTOR3:
                {
                    transform.localPosition = Vector3.Lerp(_pointStart, _pointEnd, f);
                }
                    break;
                case LocalPosModeEnum.VECTOR3_ANCHORED:
                {
                    // Without a RectTransform the anchored mode logs an error and leaves the
                    // position unchanged.
                    if (!RectTransform)
                    {
                        Log.Error("No RectTransform for " + this);
                        return;
                    }

                    RectTransform.anchoredPosition = Vector3.Lerp(_pointStart, _pointEnd, f);
                }
                    break;
                case LocalPosModeEnum.TRANSFORM:
                    // The reference positions are read on every call, so moving either reference
                    // transform during playback changes the path.
                    transform.localPosition = Vector3.Lerp(_pointStartTransform.localPosition, _pointEndTransform.localPosition, f);
                    break;
            }
        }
    }
}
