/*
 * Moves the object toward an effect position when the character's lose animation event fires, then
 * keeps it moving under an idle curve. It returns the object to its default position when betting
 * or play starts. Each step stops and replaces Path, so only one animation drives localPosition at
 * a time.
 */
using org.ElvoMex.Core.Path;

namespace RocketFootball.Effects
{
    using RocketGame.UI.State;
    using UnityEngine;

    public class PositionOnLoseAnimEffect : ARocketStateBehaviour
    {
        [Space] [SerializeField] private float _changePosTime = 0.5f;
        [SerializeField] private float _idleChangePosTime = 1f;
        [SerializeField] private float _hideFastTime = 0.25f;

        [SerializeField] private Vector3 _defaultLocalPosition;
        [SerializeField] private Vector3 _effectLocalPosition;

        [SerializeField] private AnimationCurve _changePosCurve;
        [SerializeField] private AnimationCurve _idleChangePosCurve;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnFootballCharLoseAnim", ShowLoseAnim);
        }

        protected override void SetBetStatus()
        {
            HideLoseAnim();
        }

        /// <summary>
        /// Lose status leaves the effect where it is.
        /// </summary>
        protected override void SetLoseStatus()
        {
        }

        protected override void SetPlayStatus()
        {
            HideLoseAnim();
        }

        private void ShowLoseAnim()
        {
            Path?.StopPath();

            // Chains IdleLoseAnim to run after the move.
            Path = EasingPath.EasingLinear(new CPath(), _changePosTime, 0f, 1f,
                progress =>
                {
                    transform.localPosition = Vector3.Lerp(_defaultLocalPosition, _effectLocalPosition,
                        _changePosCurve.Evaluate(progress));
                }).Action(IdleLoseAnim);
        }

        private void IdleLoseAnim()
        {
            Path?.StopPath();

            Path = EasingPath.EasingLinear(new CPath(true), _idleChangePosTime, 0f, 1f,
                progress =>
                {
                    // Idle curve values are blend weights from the default position (0) to the
                    // effect position (1), so the curve's value at 0 decides where idle motion
                    // starts relative to the end of the first move.
                    transform.localPosition = Vector3.Lerp(_defaultLocalPosition, _effectLocalPosition,
                        _idleChangePosCurve.Evaluate(progress));
                });
        }

        private void HideLoseAnim()
        {
            Path?.StopPath();
            Path = null;
            var currentPos = transform.localPosition;

            // If the object is already at rest, no hide path is created; Unity's Vector3 equality
            // tolerates tiny differences.
            if (currentPos == _defaultLocalPosition) return;

            Path = EasingPath.EasingLinear(new CPath(), _hideFastTime, 0f, 1f,
                progress =>
                {
                    // Blending from the captured position lets a hide that interrupts a move or
                    // idle swing return from wherever it stopped.
                    transform.localPosition = Vector3.Lerp(currentPos, _defaultLocalPosition, progress);
                });
        }
    }
}
