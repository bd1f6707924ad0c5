/*
 * Tints the attached Image from a default color toward a target color along a timed, eased path,
 * and can loop and start by itself on enable. Awake caches the Image. Enable may call Play.
 * Disable calls Restart, which drops the path and snaps the color back, so the next enable starts
 * from the default color.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Anims;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    [RequireComponent(typeof(Image))]
    public class ImageColorAnimator : MonoBehaviourTool
    {
        [SerializeField] private AnimationCurve _animationCurve;
        [SerializeField] private Color _defaultColor;
        [SerializeField] private Color _targetColor;
        [SerializeField] private float _durationAnimation;
        [SerializeField] private bool _loop;
        [SerializeField] private bool _playOnEnable;
        [SerializeField] private EEasingType _easingType;

        private Image _image;
        /// <summary>
        /// Stops Play from building a second path while one is running; Stop and Restart both clear
        /// it.
        /// </summary>
        private bool _isPlaying;

        public ImageColorAnimator()
        {
            AddAwake(AwakeThis);
            AddEnable(OnEnableThis);
            AddDisable(OnDisableThis);
        }

        private void AwakeThis()
        {
            _image = GetComponent<Image>();
        }

        private void OnEnableThis()
        {
            if (!_playOnEnable)
            {
                return;
            }
            
            Play();
        }

        private void OnDisableThis()
        {
            Restart();
        }

        public void Play()
        {
            if (_isPlaying)
            {
                return;
            }

            _isPlaying = true;
            
            Path = org.ElvoMex.Core.Path.CPath.Create();

            // The easing function drives t from 0 to 1 over _durationAnimation, and t goes through
            // the curve before the lerp, so the curve shapes the blend; a curve value of 0.5 gives
            // the color halfway between the two.
            EasingTools.GetEasingFunc(_easingType).Invoke(Path, _durationAnimation, 0, 1, t =>
            {
                _image.color = Color.Lerp(_defaultColor, _targetColor, _animationCurve.Evaluate(t));
            }).Action(() =>
            {
            }).Loop = _loop;
        }

        public void Stop()
        {
            if (!_isPlaying)
            {
                return;
            }
            
            // Clears the path and the playing flag but leaves the current color in place, unlike
            // Restart.
            Path = null;
            _isPlaying = false;
        }

        private void Restart()
        {
            Path = null;
            _isPlaying = false;
            _image.color = _defaultColor;
        }
    }
}
