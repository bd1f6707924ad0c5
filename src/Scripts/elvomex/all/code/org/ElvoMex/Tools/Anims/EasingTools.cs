/*
 * Maps an easing choice to an EasingPath curve, either as the bare curve or wrapped as a function
 * that adds a tween to a path.
 */
using System;
using org.ElvoMex.Core.Path;

namespace org.ElvoMex.Tools.Anims
{
    public enum EEasingType
    {
        Linear,
        QuadEaseIn,
        CubicEaseIn,
        CubicEaseOut,
        CircEaseIn,
        CircEaseOut,
        BounceEaseIn,
    }

    public static class EasingTools
    {
        /// <summary>
        /// Takes the same arguments as EasingPath.EasingLinear: a path, a duration, the start and
        /// end values and a setter. It returns the path.
        /// </summary>
        public delegate CPath EasingFunction(CPath path, float time, float from, float to, Action<float> action);

        public static EasingFunction GetEasingFunc(EEasingType type)
        {
            // The curve is looked up once, and every call of the returned function reuses it.
            var easing = GetEasing(type);
            return (path, time, from, to, action) => path.Tween(time, from, to, easing, action);
        }

        public static Func<float, float> GetEasing(EEasingType type)
        {
            switch (type)
            {
                case EEasingType.QuadEaseIn: return EasingPath.QuadEaseIn;
                case EEasingType.CubicEaseIn: return EasingPath.CubicEaseIn;
                case EEasingType.CubicEaseOut: return EasingPath.CubicEaseOut;
                case EEasingType.CircEaseIn: return EasingPath.CircEaseIn;
                case EEasingType.CircEaseOut: return EasingPath.CircEaseOut;
                case EEasingType.BounceEaseIn: return EasingPath.BounceEaseIn;
                // Linear, and any value not listed, falls back to the linear curve.
                default: return EasingPath.Linear;
            }
        }
    }
}
