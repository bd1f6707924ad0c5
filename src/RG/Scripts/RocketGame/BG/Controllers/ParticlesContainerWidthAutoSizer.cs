/*
 * Keeps a particle system's shape width in proportion to a container's current width. A check
 * registered with the base class both as a loop and on enable reads the container width, skips if
 * it has not changed, and otherwise sets the shape's x scale. For example, a width of 960 against
 * the base 1920 with a base particle width of 1 gives an x scale of 0.5.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Utils;
using UnityEngine;

namespace RocketGame
{
    namespace Bg
    {
        public class ParticlesContainerWidthAutoSizer : MonoBehaviourTool
        {
            [SerializeField] private ParticleSystem _particles;
            [SerializeField] private RectTransform _containerRect;
            [SerializeField] private float _baseParticlesWidth = 1;
            [SerializeField] private float _baseContainerWidth = 1920;
            
            /// <summary>
            /// Starts at -1 so the first check applies a scale for any ordinary non-negative
            /// container width.
            /// </summary>
            private float _lastWidth = -1;
            
            public ParticlesContainerWidthAutoSizer()
            {
                AddLoop(CheckContainerSize, 0.5f, -1f);
                AddEnable(CheckContainerSize);
            }
            
            private void CheckContainerSize()
            {
                float width = _containerRect.rect.width;
                if (Mathf.Approximately(width, _lastWidth))
                    return;
                _lastWidth = width;
                float scaleValue = (_lastWidth / _baseContainerWidth) * _baseParticlesWidth;
                 // ShapeModule is a handle onto the particle system, so setting scale on this
                 // local copy updates the system itself.
                 ParticleSystem.ShapeModule shapeModule = _particles.shape;
                 shapeModule.scale = shapeModule.scale.SetX(scaleValue);
            }
        }
    }
}
