/*
 * Extends the local position blend so that its start and end points can be chosen from the screen
 * aspect ratio just before playback. Each enabled point takes its min value at or below the min
 * ratio and its max value at or above the max ratio, and is interpolated linearly between them.
 */
using UnityEngine;

namespace RocketGame.PilotCommon.Blends
{
    public class AxAnimBlendLocalPosDelayAspectRatio : AxAnimBlendLocalPosDelay
    {
        /// <summary>
        /// The ratio is width divided by height, so 1.540 and 1.778 match landscape screens of
        /// about 1663×1080 and 1920×1080.
        /// </summary>
        [SerializeField] private float _minAspectRatio = 1.540f;

        [SerializeField, Space(26f)]
        private float _maxAspectRatio = 1.778f;

        [SerializeField, Space] private bool _controlStartPointByAspectRatio;
        [SerializeField] private bool _controlEndPointByAspectRatio;

        [SerializeField, Space]
        private Vector3 _pointStartMin;
        [SerializeField] private Vector3 _pointStartMax;
        
        [SerializeField, Space]
        private Vector3 _pointEndMin;
        [SerializeField] private Vector3 _pointEndMax;

        /// <summary>
        /// The points are set before base playback starts, so the blend interpolates between the
        /// values for the current screen.
        /// </summary>
        public override void Play()
        {
            SetupAspectRationOptions();
            base.Play();
        }
        
        private void SetupAspectRationOptions()
        {
            // Only the two vector modes read _pointStart and _pointEnd; TRANSFORM mode takes its
            // positions from transforms and is left unchanged.
            if(_blendMode != LocalPosModeEnum.VECTOR3
                && _blendMode != LocalPosModeEnum.VECTOR3_ANCHORED)
                return;

            if (!_controlStartPointByAspectRatio
                && !_controlEndPointByAspectRatio)
                return;


            // The cast to float avoids integer division, which would give 1 for 1920×1080 instead
            // of 1.778.
            float aspectRatio = (float)Screen.width / Screen.height;
            if (_controlStartPointByAspectRatio)
            {
                Vector3 p;
                if (aspectRatio >= _maxAspectRatio)
                {
                    p = _pointStartMax;
                }
                else if (aspectRatio <= _minAspectRatio)
                {
                    p = _pointStartMin;
                }
                else
                {
                    // A ratio of 1.659 lies halfway between 1.540 and 1.778, so InverseLerp
                    // returns 0.5 and the point is the midpoint of min and max.
                    p = Vector3.Lerp(_pointStartMin, _pointStartMax,
                        Mathf.InverseLerp(_minAspectRatio, _maxAspectRatio, aspectRatio));
                }

                _pointStart = p;
            }

            if (_controlEndPointByAspectRatio)
            {
                Vector3 p;
                if (aspectRatio >= _maxAspectRatio)
                {
                    p = _pointEndMax;
                }
                else if (aspectRatio <= _minAspectRatio)
                {
                    p = _pointEndMin;
                }
                else
                {
                    // The same rule as the start point, applied to the end point with its own min
                    // and max values.
                    p = Vector3.Lerp(_pointEndMin, _pointEndMax,
                        Mathf.InverseLerp(_minAspectRatio, _maxAspectRatio, aspectRatio));
                }
            
                _pointEnd = p;
            }
        }
    }
}
