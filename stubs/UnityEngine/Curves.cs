// Stand-in for UnityEngine's AnimationCurve, Keyframe and Gradient (Unity is not available here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum GradientMode { Blend, Fixed, PerceptualBlend }

    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public float inWeight;
        public float outWeight;
        public WeightedMode weightedMode;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent) : this(time, value, inTangent, outTangent, 1f / 3f, 1f / 3f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent, float inWeight, float outWeight)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            this.inWeight = inWeight;
            this.outWeight = outWeight;
            weightedMode = WeightedMode.None;
        }
    }

    public enum WeightedMode { None, In, Out, Both }

    // Evaluates cubic Hermite segments between keys (weights are kept but not used); clamps outside the keys.
    [Serializable]
    public class AnimationCurve
    {
        private List<Keyframe> _keys = new List<Keyframe>();

        public AnimationCurve() { }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public int length => _keys.Count;
        public Keyframe this[int index] => _keys[index];

        public Keyframe[] keys
        {
            get => _keys.ToArray();
            set => _keys = value.OrderBy(k => k.time).ToList();
        }

        /// <summary>
        /// When timeStart equals timeEnd, this still makes two keys at the same time, where Unity's
        /// Linear makes one key at valueStart. For example, Linear(1, 0, 1, 5) evaluated at 2 gives
        /// 5 here and 0 in Unity; Constant inherits this.
        /// </summary>
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => Linear(timeStart, value, timeEnd, value);

        /// <summary>
        /// Equal times give two keys here, as in Linear above, where Unity returns a single key
        /// holding valueStart.
        /// </summary>
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        /// <summary>
        /// The new key gets flat tangents of 0, while Unity's AddKey(time, value) computes smooth
        /// tangents for it, so values between keys can differ from Unity's.
        /// </summary>
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));

        public int AddKey(Keyframe key)
        {
            if (_keys.Any(k => k.time == key.time))
            {
                return -1;
            }
            int i = _keys.TakeWhile(k => k.time < key.time).Count();
            _keys.Insert(i, key);
            return i;
        }

        public void RemoveKey(int index) => _keys.RemoveAt(index);

        public float Evaluate(float time)
        {
            if (_keys.Count == 0)
            {
                return 0f;
            }
            if (time <= _keys[0].time)
            {
                return _keys[0].value;
            }
            Keyframe last = _keys[_keys.Count - 1];
            if (time >= last.time)
            {
                return last.value;
            }
            int i = 1;
            while (_keys[i].time < time)
            {
                i++;
            }
            Keyframe a = _keys[i - 1], b = _keys[i];
            float dt = b.time - a.time;
            if (dt <= 0f)
            {
                return b.value;
            }
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return a.value;
            }
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * a.outTangent * dt
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }
    }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;

        public GradientAlphaKey(float alpha, float time)
        {
            this.alpha = alpha;
            this.time = time;
        }
    }

    // Like Unity's default gradient: white, opaque, until keys are set.
    [Serializable]
    public class Gradient
    {
        private GradientColorKey[] _colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        private GradientAlphaKey[] _alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public GradientMode mode { get; set; }

        public GradientAlphaKey[] alphaKeys
        {
            get => _alphaKeys;
            set => _alphaKeys = value.OrderBy(k => k.time).ToArray();
        }

        public Color Evaluate(float time)
        {
            Color c = Sample(_colorKeys.Select(k => (k.time, k.color)).ToArray(), time, Color.white);
            c.a = Sample(_alphaKeys.Select(k => (k.time, new Color(0f, 0f, 0f, k.alpha))).ToArray(), time, Color.white).a;
            return c;
        }

        private Color Sample((float time, Color color)[] keys, float t, Color def)
        {
            if (keys.Length == 0)
            {
                return def;
            }
            if (t <= keys[0].time)
            {
                return keys[0].color;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (t <= keys[i].time)
                {
                    if (mode == GradientMode.Fixed)
                    {
                        return keys[i].color;
                    }
                    // PerceptualBlend is treated like Blend: colors are lerped directly, while
                    // Unity's PerceptualBlend mixes them in a perceptual color space.
                    float span = keys[i].time - keys[i - 1].time;
                    return Color.Lerp(keys[i - 1].color, keys[i].color, span <= 0f ? 1f : (t - keys[i - 1].time) / span);
                }
            }
            return keys[keys.Length - 1].color;
        }
    }
}
