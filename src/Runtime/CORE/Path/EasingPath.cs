/*
 * Easing curves map a progress t, normally from 0 to 1, to an eased progress. The CPath extensions
 * pass one curve to Tween, together with the caller's range, duration and callbacks. Every curve
 * here returns 0 at t = 0 and 1 at t = 1. Each In/Out pair mirrors the other as 1 - f(1 - t).
 */
using System;

namespace org.ElvoMex.Core.Path
{
    // Tween steps for a CPath: each appends a tween from `from` to `to` over `time` and returns the path.
    public static class EasingPath
    {
        public static float Linear(float t) => t;
        public static float QuadEaseIn(float t) => t * t;
        public static float CubicEaseIn(float t) => t * t * t;
        /// <summary>
        /// Example: CubicEaseOut(0.5) = 1 - 0.5³ = 0.875, so the first half of the time covers most
        /// of the range.
        /// </summary>
        public static float CubicEaseOut(float t) => 1 - CubicEaseIn(1 - t);
        /// <summary>
        /// Example: CircEaseIn(0.6) = 1 - √0.64 = 0.2. A t outside -1..1 hands Math.Sqrt a negative
        /// number, and the result is NaN.
        /// </summary>
        public static float CircEaseIn(float t) => 1 - (float)Math.Sqrt(1 - t * t);
        public static float CircEaseOut(float t) => (float)Math.Sqrt(1 - (t - 1) * (t - 1));
        public static float BounceEaseIn(float t) => 1 - BounceEaseOut(1 - t);

        public static float BounceEaseOut(float t)
        {
            // 7.5625 is 2.75², so each branch is a parabola that reaches 1 at its segment's edges.
            // The first branch rises from 0 at t = 0 to 1 at t = 1/2.75. The later branches dip to
            // 0.75, 0.9375 and 0.984375 at their midpoints, which gives shrinking bounces.
            if (t < 1 / 2.75f)
            {
                return 7.5625f * t * t;
            }

            if (t < 2 / 2.75f)
            {
                // (t -= 1.5/2.75) runs before the second t is read, so both factors use the
                // shifted t and the term is its square.
                return 7.5625f * (t -= 1.5f / 2.75f) * t + .75f;
            }

            if (t < 2.5f / 2.75f)
            {
                return 7.5625f * (t -= 2.25f / 2.75f) * t + .9375f;
            }

            // At t = 1 this gives 7.5625·(0.125/2.75)² + 0.984375 = 0.015625 + 0.984375 = 1.
            return 7.5625f * (t -= 2.625f / 2.75f) * t + .984375f;
        }

        /// <summary>
        /// This overload takes no start or end callbacks and the next one needs both, while the
        /// other curves make them optional.
        /// </summary>
        public static CPath EasingLinear(this CPath path, float time, float from, float to, Action<float> action) =>
            path.Tween(time, from, to, Linear, action);

        public static CPath EasingLinear(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart, Action onEnd) => path.Tween(time, from, to, Linear, action, onStart, onEnd);

        public static CPath EasingQuadEaseIn(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, QuadEaseIn, action, onStart, onEnd);

        public static CPath EasingCubicEaseIn(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, CubicEaseIn, action, onStart, onEnd);

        public static CPath EasingCubicEaseOut(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, CubicEaseOut, action, onStart, onEnd);

        public static CPath EasingCircEaseIn(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, CircEaseIn, action, onStart, onEnd);

        public static CPath EasingCircEaseOut(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, CircEaseOut, action, onStart, onEnd);

        public static CPath EasingBounceEaseIn(this CPath path, float time, float from, float to, Action<float> action,
            Action onStart = null, Action onEnd = null) => path.Tween(time, from, to, BounceEaseIn, action, onStart, onEnd);
    }
}
