/*
 * Fades a background canvas group in or out and starts or stops a set of particle systems when the
 * OnHyperSpeedStateChanged value flips. It also keeps the particles' shape height proportional to
 * the parent rect's width. Awake caches the parent RectTransform and resets to the hidden state,
 * and a 0.5 s loop rescales the shapes when the width changes. Repeated notifications of the same
 * state are ignored, and each fade starts from the current alpha.
 */
using UnityEngine;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;

namespace RocketGame.HyperSpeed
{
    public class HyperSpeedEffect : Binder
    {
        /// <summary>
        /// Shape height is 30 at a parent width of 1920 and scales linearly with the width.
        /// </summary>
        private const float BASE_WIDTH = 1920f;
        private const float BASE_PARTICLES_Y = 30;

        [SerializeField] private CanvasGroup _backgroundCanvas;

        [Space]
        [SerializeField] private ParticleSystem[] _particles;

        [SerializeField] private float _showHideBackgroundTime = 0.5f;

        private RectTransform _parentRect;

        private float _lastParentWidth;

        /// <summary>
        /// Starts false, matching the hidden state set by ResetAnimation, so an initial false
        /// notification does nothing.
        /// </summary>
        private bool _lastActive;

        public HyperSpeedEffect()
        {
            AddAwake(GetParentRect, ResetAnimation);
            AddLoop(CheckParentSize, 0.5f);
        }

        private void GetParentRect()
        {
            _parentRect = transform.parent as RectTransform;
        }

        private void CheckParentSize()
        {
            var newWidth = _parentRect.rect.width;
            // Skips the rescale when the width is unchanged since the last check.
            if (_lastParentWidth == newWidth) return;
            _lastParentWidth = newWidth;

            // A 1280-wide parent gives 1280 / 1920 × 30 = 20.
            var newParticlesY = _lastParentWidth / BASE_WIDTH * BASE_PARTICLES_Y;

            foreach (var item in _particles)
            {
                // Unity's shape module is a handle to the system, so setting scale on this copy
                // changes the particle system itself.
                var shapeModule = item.shape;
                shapeModule.scale = shapeModule.scale.SetY(newParticlesY);
            }
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<bool>("OnHyperSpeedStateChanged", SetHyperSpeedAnimation);
        }

        private void SetHyperSpeedAnimation(bool isActive)
        {
            if(_lastActive == isActive) return;
            _lastActive = isActive;

            if (isActive)
            {
                StartAnimation();
            }
            else
            {
                StopAnimation();
            }
        }

        private void StartAnimation()
        {
            foreach (var item in _particles)
            {
                item.Play();
            }

            Path?.StopPath();

            var startValue = _backgroundCanvas.alpha;
            // Duration shrinks with the distance left to 1, keeping the fade rate constant. From
            // alpha 0.4 with the 0.5 s default, the fade-in takes 0.3 s.
            var startAlphaTime = (1f - startValue) * _showHideBackgroundTime;

            Path = new CPath().EasingLinear(startAlphaTime, startValue, 1, (progress) =>
            {
                _backgroundCanvas.alpha = progress;
            });
        }

        private void StopAnimation()
        {
            foreach (var item in _particles)
            {
                item.Stop();
            }

            Path?.StopPath();

            var startValue = _backgroundCanvas.alpha;
            // From alpha 0.4 the fade-out takes 0.4 × 0.5 = 0.2 s.
            var startAlphaTime = startValue * _showHideBackgroundTime;

            Path = new CPath().EasingLinear(startAlphaTime, startValue, 0f, (progress) =>
            {
                _backgroundCanvas.alpha = progress;
            });
        }

        private void ResetAnimation()
        {
            _backgroundCanvas.alpha = 0f;

            foreach (var item in _particles)
            {
                item.Stop();
                item.Clear();
            }
        }
    }
}
