/*
 * Tints a TextMeshPro text's face, outline and glow colors from gradients as the trick progresses.
 * Start turns the effect on at progress 0, and progress events update it only while it is on. Stop
 * either animates a hide on success or drops straight back to progress 0, then turns the effect
 * off.
 */
using org.ElvoMex.Core.Path;
using RocketFootball.Utils;
using TMPro;

namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;

    public class TMPMaterialValuesTrickTimeEffect : Binder
    {
        private const string FACE_COLOR = "_FaceColor";
        private const string OUTLINE_COLOR = "_OutlineColor";
        private const string GLOW_COLOR = "_GlowColor";
        
        [SerializeField] private TMP_Text _text;
        [Space] [SerializeField] [GradientUsage(true)] private Gradient _faceColor;
        [SerializeField] [GradientUsage(true)] private Gradient _outlineColor;
        [SerializeField] [GradientUsage(true)] private Gradient _glowColor;
        /// <summary>
        /// Reverses the gradient lookup, so progress 0.3 samples the gradients at 0.7.
        /// </summary>
        [Space] [SerializeField] private bool _isProgressReversed;
        [Space] [SerializeField] private bool _animatedHide;
        [SerializeField] private float _animatedHideTime;
        [SerializeField] private AnimationCurve _animatedHideCurve;

        private bool _isEffectTurnedOn;
        private Material _fontMaterial;

        public TMPMaterialValuesTrickTimeEffect()
        {
            AddAwake(AwakeThis);
            AddEnable(OnEnableThis);
        }

        private void AwakeThis()
        {
            // The shared material is edited, so every text using it shows these colors.
            _fontMaterial = _text.fontSharedMaterial;
        }

        private void OnEnableThis()
        {
            // Discards a hide animation left over from before the object was disabled.
            Path?.StopPath();
            Path = null;
        }


        protected override void BindOnStart()
        {
            base.BindOnStart();
            this.AutoBind<float>("OnFootballTrickProgressChanged", OnTrickProgressChanged);
            AutoBind("OnStartTrickTime", OnStartTrickTime);
            this.AutoBind<bool>("OnStopTrickTime", OnStopTrickTime);
        }

        private void OnTrickProgressChanged(float value)
        {
            if (!_isEffectTurnedOn)
            {
                return;
            }

            ChangeProgress(value);
        }

        private void ChangeProgress(float value)
        {
            var realProgress = _isProgressReversed ? 1f - value : value;

            _fontMaterial.SetColor(FACE_COLOR, _faceColor.Evaluate(realProgress));
            _fontMaterial.SetColor(OUTLINE_COLOR, _outlineColor.Evaluate(realProgress));
            _fontMaterial.SetColor(GLOW_COLOR, _glowColor.Evaluate(realProgress));
        }

        private void OnStartTrickTime()
        {
            Path?.StopPath();
            Path = null;
            _isEffectTurnedOn = true;
            ChangeProgress(0);
        }

        private void OnStopTrickTime(bool isSuccess)
        {
            // A stop without a matching start leaves the colors alone.
            if (!_isEffectTurnedOn)
            {
                return;
            }

            if (_animatedHide & isSuccess)
            {
                // Runs from 1 to 0, the reverse of the other effects. Each value passes through
                // _animatedHideCurve before it picks colors.
                Path = EasingPath.EasingLinear(new CPath(), _animatedHideTime, 1f, 0f,
                    progress =>
                    {
                        ChangeProgress(_animatedHideCurve.Evaluate(progress));
                    });
            }
            else
            {
                ChangeProgress(0);
            }

            // Cleared right away, so progress events during the hide animation no longer change
            // colors.
            _isEffectTurnedOn = false;
        }
    }
}
