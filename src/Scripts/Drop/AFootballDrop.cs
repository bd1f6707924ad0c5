/*
 * Base for a value drop that flies to an anchor along a quadratic Bezier curve. Subclasses supply
 * the value text, the move time and SetMove, which calls PlayMoveAnim. PlayMoveAnim stores the
 * motion in Path, and BezierMove places the object for each curve parameter.
 */
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;

namespace RocketFootball.Drop
{
    using UnityEngine;
    using org.ElvoMex.Core;
    using System;
    
    public abstract class AFootballDrop : MonoBehaviourTool
    {
        public AxAnim rotateAnim;
        public abstract float MoveTime { get; }
        /// <summary>
        /// Shifts the flight's start point vertically; -1 starts it one unit below the current
        /// position.
        /// </summary>
        public float offsetY = -1f;
        
        public abstract void SetValue(long num, string currency = null);
        public abstract void SetMove(Transform anchor, Action onEndMove);

        protected virtual void PlayMoveAnim(Transform anchor, Transform bezier, Action onEndMove)
        {
            var currentPos = transform.position + Vector3.up * offsetY;
            var anchorPos = anchor.position;
            var bezierPoint = bezier.position;

            // When the anchor is close horizontally, the control point takes the anchor's x so the
            // path doesn't swing sideways.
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
                BezierMove(f, bezierPoint, anchorPos, currentPos);
            });
        }

        protected virtual void BezierMove(float f, Vector3 bezierPoint, Vector3 targetPos, Vector3 currentPos)
        {
            var oneMinusT = 1 - f;
            // At f 0.5 the start, control and target points weigh 0.25, 0.5 and 0.25.
            transform.position = Mathf.Pow(oneMinusT, 2) * currentPos + 2 * oneMinusT * f * bezierPoint + Mathf.Pow(f, 2) * targetPos;
        }
    }
}
