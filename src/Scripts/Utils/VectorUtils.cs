using UnityEngine;

namespace RocketFootball.Utils
{
    public static class VectorUtils
    {
        // Where value lies on the line a->b: 0 at a, 1 at b (projection, clamped).
        public static float InverseLerp(Vector3 a, Vector3 b, Vector3 value)
        {
            var ab = b - a;
            var lengthSqr = Vector3.Dot(ab, ab);
            return lengthSqr > 0f ? Mathf.Clamp01(Vector3.Dot(value - a, ab) / lengthSqr) : 0f;
        }
    }
}
