/*
 * Small helpers: a tolerance comparison for floats, setters that return a copy with one Color or
 * Vector3 component changed, and a ForEach for any sequence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace org.ElvoMex.Core.Utils
{
    public static class StaticUtils
    {
        /// <summary>
        /// The bound is inclusive: FEquals(0.5f, 0.50005f) is true at the default eps. NaN never
        /// compares equal.
        /// </summary>
        public static bool FEquals(float a, float b, float eps = 0.0001f) => Math.Abs(a - b) <= eps;

        /// <summary>
        /// Color and Vector3 are structs, so these return new values that the caller must assign
        /// back, as in pos = pos.SetY(0).
        /// </summary>
        public static Color SetR(this Color c, float r) => new Color(r, c.g, c.b, c.a);
        public static Color SetG(this Color c, float g) => new Color(c.r, g, c.b, c.a);
        public static Color SetB(this Color c, float b) => new Color(c.r, c.g, b, c.a);
        public static Color SetA(this Color c, float a) => new Color(c.r, c.g, c.b, a);

        public static Vector3 SetX(this Vector3 v, float x) => new Vector3(x, v.y, v.z);
        public static Vector3 SetY(this Vector3 v, float y) => new Vector3(v.x, y, v.z);
        public static Vector3 SetZ(this Vector3 v, float z) => new Vector3(v.x, v.y, z);

        /// <summary>
        /// On a List&lt;T&gt;, the list's own ForEach method is chosen over this extension. Other
        /// sequences are enumerated once.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }

    public static class DictionaryHelper
    {
        // The union of both; on a shared key the first dictionary wins.
        public static Dictionary<TK, TV> UnionDictionaries<TK, TV>(Dictionary<TK, TV> first, Dictionary<TK, TV> second)
        {
            // Copies second, then writes first over it, so first wins. A null input counts as
            // empty, and neither input is changed. Example: {a:1} and {a:2, b:3} give {a:1, b:3}.
            var result = new Dictionary<TK, TV>(second ?? new Dictionary<TK, TV>());
            foreach (var pair in first ?? new Dictionary<TK, TV>())
            {
                result[pair.Key] = pair.Value;
            }

            return result;
        }
    }
}
