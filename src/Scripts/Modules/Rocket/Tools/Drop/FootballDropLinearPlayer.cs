/*
 * Variant of the player drop that flies in a straight line instead of a Bezier arc, with progress
 * shaped by _flyPosCurve and flight time scaled by distance. Only PlayMoveAnim is overridden, so
 * value, skin, sound and control-point choice stay as in FootballDropPlayer.
 */
using System;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace RocketFootball.Drop
{
    public class FootballDropLinearPlayer : FootballDropPlayer
    {
        [Space]
        [SerializeField]
        protected float _timeManFly = 1.25f;
        [SerializeField]
        protected float _timeManStay = 1.5f;

        [SerializeField]
        private AnimationCurve _flyPosCurve;

        const float MOVE_TIME_DIFF = 4;
        const float SCALE_ANIM_TIME_MULT = 1.05f;

        protected override void PlayMoveAnim(Transform anchor, Transform bezier, System.Action onEndMove)
        {
            var currentPos = transform.position + Vector3.up * offsetY;
            var anchorPos = anchor.position;

            // Flight time is MoveTime·(distance/4), capped at 0.95 s: with MoveTime 1.25, a
            // distance of 2 gives 0.625 s, and a distance of 10 gives 3.125, which is capped to
            // 0.95.
            var minTime = Mathf.Min(MoveTime*((anchorPos - currentPos).magnitude / MOVE_TIME_DIFF), 0.95f);
            // The scale-in animation is stretched to 5% longer than the flight.
            _scaleOnStartAnim.CFG.TimeAnim = minTime * SCALE_ANIM_TIME_MULT;
            _scaleOnStartAnim.Play();

            Path = EasingPath.EasingLinear(EasingPath.EasingLinear(EasingPath.EasingLinear(CPath.Create().Action(() => {
                    transform.position = currentPos;
                    rotateAnim.Play();
                })
                , minTime, 0, 1f, f => {
                    // The curve remaps linear progress, so the motion can ease or overshoot along
                    // the straight line.
                    var timeVal = _flyPosCurve.Evaluate(f);
                            transform.position = Vector3.Lerp(currentPos, anchorPos, timeVal);
                })
                .Action(() => {
                    animWinIdle.Play();
                    Model.EventManager.Invoke("OnSoundManagerPlay", new object[] { "cup_gold_coins" });
                    _coinsEffect.Play();
                })
            , 0.3f+_timeManStay+(_timeManFly*0.216f), 0f, 1f, f => {
                transform.position = anchor.position;
            }), 0.8f, 1f, 0f, f => {
                scaledObj.localScale = new Vector3(f, f, f);
            })
            .Wait(2)
            .Action(() => { onEndMove?.Invoke(); });
        }
    }
}
