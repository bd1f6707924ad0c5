/*
 * Concrete drop that shows a formatted amount, then flies to an anchor while a close animation
 * plays partway through. SetMove builds the flight through PlayMoveAnim, which here remaps time
 * through _flyPosCurve. It then appends a half-second wait and a cleanup that stops and resets
 * closeAnim before calling onEndMove.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec;
using TMPro;
using UnityEngine;

namespace RocketFootball.Drop
{
    public class FootballDrop : AFootballDrop
    {
        public TMP_Text tValue;
        public Transform bezier;
        public AxAnim closeAnim;
        public override float MoveTime => moveTime;
        public float moveTime;
        public float scaleAnimDelay;

        [SerializeField] private AnimationCurve _flyPosCurve;
        
        public void OnStart()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", "cup_silver");
        }

        public override void SetValue(long num, string currency = null)
        {
            tValue.text = GameUtils.GetFormattedValueString(num, currency);
        }

        public override void SetMove(Transform anchor, Action onEndMove)
        {
            // closeAnim starts scaleAnimDelay seconds in, on a path of its own rather than the
            // flight path.
            CreateNewPath(false).Wait(scaleAnimDelay).Action(() => closeAnim.Play());
            PlayMoveAnim(anchor, bezier, onEndMove);
            // Must come after PlayMoveAnim, which replaces Path; the wait and cleanup are appended
            // to the flight path.
            Path.Wait(0.5f).Action(() =>
            {
                closeAnim.Stop();
                closeAnim.ResetThis();
                onEndMove?.Invoke();
            });
        }

        protected override void PlayMoveAnim(Transform anchor, Transform bezier, Action onEndMove)
        {
            var currentPos = transform.position + Vector3.up * offsetY;
            var anchorPos = anchor.position;
            var bezierPoint = bezier.position;

            if (Mathf.Abs(anchor.position.x - transform.position.x) < 100f)
            {
                bezierPoint.x = anchor.position.x;
            }
            BezierMove(0f, bezierPoint, anchorPos, currentPos);
            Path = EasingPath.EasingLinear(CPath.Create().Action(() =>
            {
                transform.position = currentPos;
                rotateAnim.Play();
            }), MoveTime, 0f, 1f, f =>
            {
                // The curve remaps linear time to the Bezier parameter; a curve value of 0.8 at f
                // 0.5 puts the drop 80 percent of the way along the parameter range.
                BezierMove(_flyPosCurve.Evaluate(f), bezierPoint, anchorPos, 
                    currentPos);
            });
        }
    }
}
