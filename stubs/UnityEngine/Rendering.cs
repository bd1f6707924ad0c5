// Stand-in for UnityEngine's rendering, animation, particle and audio types: they hold their values and draw/play nothing (Unity is not available here).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Shader : Object
    {
        private static readonly Dictionary<string, int> _ids = new Dictionary<string, int>();

        /// <summary>
        /// Unlike Unity, which returns null for a shader it cannot find, this always returns a new
        /// Shader, even for an unknown name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };

        public static int PropertyToID(string name)
        {
            lock (_ids)
            {
                if (!_ids.TryGetValue(name, out int id))
                {
                    _ids[name] = id = _ids.Count + 1;
                }
                return id;
            }
        }
    }

    // Properties are kept per name id; values written are read back.
    public class Material : Object
    {
        private Dictionary<int, object> _props = new Dictionary<int, object>();
        private HashSet<string> _keywords = new HashSet<string>();

        internal Material() { }

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            _props = new Dictionary<int, object>(source._props);
            _keywords = new HashSet<string>(source._keywords);
        }

        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => _props[Shader.PropertyToID("_MainTex")] = value; }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

        private T Get<T>(int id, T def) => _props.TryGetValue(id, out object v) && v is T t ? t : def;
        private T Get<T>(string name, T def) => Get(Shader.PropertyToID(name), def);

        public void SetFloat(string name, float value) => _props[Shader.PropertyToID(name)] = value;
        public void SetFloat(int id, float value) => _props[id] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public float GetFloat(int id) => Get(id, 0f);
        public void SetInt(string name, int value) => SetFloat(name, value);
        public void SetInt(int id, int value) => SetFloat(id, value);
        public int GetInt(string name) => (int)GetFloat(name);
        public void SetColor(string name, Color value) => _props[Shader.PropertyToID(name)] = value;
        public void SetColor(int id, Color value) => _props[id] = value;
        public Color GetColor(string name) => Get(name, Color.white);
        public Color GetColor(int id) => Get(id, Color.white);
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public Texture GetTexture(int id) => Get<Texture>(id, null);
        public void SetTextureOffset(string name, Vector2 value) => _props[Shader.PropertyToID(name + "_ST_offset")] = value;
        public Vector2 GetTextureOffset(string name) => Get(name + "_ST_offset", Vector2.zero);
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color32[] _pixels;

        internal Texture2D() : this(1, 1) { }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            _pixels = new Color32[width * height];
        }

        public TextureFormat format { get; }

        public void SetPixels32(Color32[] colors) => Array.Copy(colors, _pixels, Math.Min(colors.Length, _pixels.Length));
        public Color32[] GetPixels32() => (Color32[])_pixels.Clone();
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
    }

    public class Sprite : Object
    {
        internal Sprite()
        {
            texture = new Texture2D(1, 1);
            rect = new Rect(0f, 0f, 1f, 1f);
            pivot = new Vector2(0.5f, 0.5f);
        }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name };
        }
    }

    public class Renderer : Component
    {
        private Material _material;
        private bool _enabled = true;

        public bool enabled { get => _enabled; set => _enabled = value; }
        public Material sharedMaterial { get => _material ??= new Material((Shader)null); set => _material = value; }
        /// <summary>
        /// Returns the shared material itself, whereas Unity makes a per-renderer copy the first
        /// time material is read.
        /// </summary>
        public Material material { get => sharedMaterial; set => _material = value; }
        /// <summary>
        /// Holds only one material: the getter returns a one-element array, and the setter keeps
        /// only the first entry.
        /// </summary>
        public Material[] materials { get => new[] { material }; set => _material = value.FirstOrDefault(); }
        public int sortingOrder { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public Gradient colorGradient { get; set; } = new Gradient();
        public void Clear() { }
    }

    public class Camera : Behaviour
    {
        public static Camera main => EngineHost.AllGameObjects().Where(g => g.activeInHierarchy && g.CompareTag("MainCamera"))
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);


        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public int targetDisplay { get; set; }
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        public float aspect { get => _aspect ?? (float)Screen.width / Screen.height; set => _aspect = value; }

        private float? _aspect;

        // World units per screen pixel at distance d in front of the camera.
        private float UnitsPerPixel(float d)
        {
            float h = orthographic ? orthographicSize * 2f : 2f * d * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return h / pixelHeight;
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = UnitsPerPixel(p.z);
            var local = new Vector3((p.x - pixelWidth * 0.5f) * k, (p.y - pixelHeight * 0.5f) * k, p.z);
            return transform.TransformPoint(local);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float k = UnitsPerPixel(local.z);
            return new Vector3(local.x / k + pixelWidth * 0.5f, local.y / k + pixelHeight * 0.5f, local.z);
        }


        public static float HorizontalToVerticalFieldOfView(float horizontalFov, float aspectRatio)
        {
            return 2f * Mathf.Atan(Mathf.Tan(horizontalFov * Mathf.Deg2Rad * 0.5f) / aspectRatio) * Mathf.Rad2Deg;
        }
    }

    // ---- animation ----

    // Parameters are held by name hash; Play records the state. Nothing is animated.
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, object> _params = new Dictionary<int, object>();
        private int _state;
        private float _stateTime;

        public float speed { get; set; } = 1f;

        /// <summary>
        /// Ids come from the shared Shader.PropertyToID table and are numbered by the order of
        /// first request, so they can differ between runs, unlike Unity's fixed hash of the name.
        /// </summary>
        public static int StringToHash(string name) => Shader.PropertyToID("anim:" + name);

        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        /// <summary>
        /// A trigger stays true once set, because nothing here consumes it the way Unity's state
        /// transitions do.
        /// </summary>
        public void SetTrigger(int id) => _params[id] = true;
        public void SetBool(string name, bool value) => _params[StringToHash(name)] = value;
        public void SetBool(int id, bool value) => _params[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => _params.TryGetValue(id, out object v) && v is bool b && b;
        public void SetFloat(string name, float value) => _params[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => _params[id] = value;
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => _params.TryGetValue(id, out object v) && v is float f ? f : 0f;

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => Play(StringToHash(stateName), layer, normalizedTime);

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
        {
            _state = stateNameHash;
            _stateTime = normalizedTime;
        }

        public void Update(float deltaTime) { }
    }

    // ---- audio ----
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    // isPlaying is true from Play (or its delay) until Stop, or until a non-looping clip's length has passed.
    public class AudioSource : Behaviour
    {
        private float _start = float.NaN;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float time { get; set; }

        public bool isPlaying
        {
            get
            {
                if (float.IsNaN(_start) || Time.time < _start || !isActiveAndEnabled)
                {
                    return false;
                }
                return loop || clip == null || clip.length <= 0f || Time.time - _start < clip.length / Mathf.Max(0.01f, Mathf.Abs(pitch));
            }
        }

        public void Play() => _start = Time.time;
        public void Play(ulong delay) => PlayDelayed(delay / 44100f);
        public void PlayDelayed(float delay) => _start = Time.time + delay;
        public void Stop() => _start = float.NaN;
    }

    // ---- particles ----
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }

    [Serializable]
    public struct MinMaxCurve
    {
        public ParticleSystemCurveMode mode;
        public float constant;
        public float constantMin;
        public float constantMax;
        public float curveMultiplier;
        public AnimationCurve curve;

        public MinMaxCurve(float constant)
        {
            this = default;
            this.constant = constantMax = constant;
        }

        public MinMaxCurve(float min, float max)
        {
            this = default;
            mode = ParticleSystemCurveMode.TwoConstants;
            constantMin = min;
            constantMax = constant = max;
        }

        public float Evaluate(float time) => mode == ParticleSystemCurveMode.Curve && curve != null ? curve.Evaluate(time) * curveMultiplier : constant;
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
    }

    [Serializable]
    public struct MinMaxGradient
    {
        public Color color;
        public Gradient gradient;

        public MinMaxGradient(Color color)
        {
            this.color = color;
            gradient = null;
        }

        public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient(c);
    }

    // Module values live in the system; the module structs are views on it, as in Unity.
    public class ParticleSystem : Component
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private bool _playing;
        private bool _paused;

        internal T Get<T>(string key, T def) => _values.TryGetValue(key, out object v) ? (T)v : def;
        internal void Set(string key, object value) => _values[key] = value;

        public bool isPlaying => _playing && !_paused;
        public float time { get; set; }

        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public ShapeModule shape => new ShapeModule(this);
        public NoiseModule noise => new NoiseModule(this);
        public VelocityOverLifetimeModule velocityOverLifetime => new VelocityOverLifetimeModule(this);

        private IEnumerable<ParticleSystem> Systems(bool withChildren) =>
            withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };

        public void Play() => Play(true);
        public void Play(bool withChildren) { foreach (ParticleSystem p in Systems(withChildren)) { p._playing = true; p._paused = false; } }
        public void Stop() => Stop(true);
        /// <summary>
        /// stopBehavior is ignored, so StopEmittingAndClear does not clear anything, unlike Unity.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting) { foreach (ParticleSystem p in Systems(withChildren)) { p._playing = false; } }
        public void Clear(bool withChildren = true) { foreach (ParticleSystem p in Systems(withChildren)) { p.time = 0f; } }
        /// <summary>
        /// Becomes false as soon as Stop is called, whereas Unity's IsAlive stays true while
        /// emitted particles are still alive.
        /// </summary>
        public bool IsAlive(bool withChildren = true) => Systems(withChildren).Any(p => p._playing);

        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true)
        {
            foreach (ParticleSystem p in Systems(withChildren))
            {
                p.time = restart ? t : p.time + t;
                p._paused = true;
                p._playing = true;
            }
        }

        public struct MainModule
        {
            private readonly ParticleSystem _ps;
            internal MainModule(ParticleSystem ps) { _ps = ps; }
            public MinMaxCurve startLifetime { get => _ps.Get("main.startLifetime", new MinMaxCurve(5f)); set => _ps.Set("main.startLifetime", value); }
            public MinMaxCurve startSpeed { get => _ps.Get("main.startSpeed", new MinMaxCurve(5f)); set => _ps.Set("main.startSpeed", value); }
            public MinMaxCurve startSize { get => _ps.Get("main.startSize", new MinMaxCurve(1f)); set => _ps.Set("main.startSize", value); }
            public MinMaxGradient startColor { get => _ps.Get("main.startColor", new MinMaxGradient(Color.white)); set => _ps.Set("main.startColor", value); }
            public float duration { get => _ps.Get("main.duration", 5f); set => _ps.Set("main.duration", value); }
            public bool loop { get => _ps.Get("main.loop", true); set => _ps.Set("main.loop", value); }
        }

        public struct EmissionModule
        {
            private readonly ParticleSystem _ps;
            internal EmissionModule(ParticleSystem ps) { _ps = ps; }
            public bool enabled { get => _ps.Get("emission.enabled", true); set => _ps.Set("emission.enabled", value); }
            public MinMaxCurve rateOverTime { get => _ps.Get("emission.rateOverTime", new MinMaxCurve(10f)); set => _ps.Set("emission.rateOverTime", value); }
            public float rateOverTimeMultiplier { get => rateOverTime.constant; set => rateOverTime = value; }
        }

        public struct ShapeModule
        {
            private readonly ParticleSystem _ps;
            internal ShapeModule(ParticleSystem ps) { _ps = ps; }
            public bool enabled { get => _ps.Get("shape.enabled", true); set => _ps.Set("shape.enabled", value); }
            public Vector3 scale { get => _ps.Get("shape.scale", Vector3.one); set => _ps.Set("shape.scale", value); }
            public Vector3 position { get => _ps.Get("shape.position", Vector3.zero); set => _ps.Set("shape.position", value); }
            public float radius { get => _ps.Get("shape.radius", 1f); set => _ps.Set("shape.radius", value); }
        }

        public struct NoiseModule
        {
            private readonly ParticleSystem _ps;
            internal NoiseModule(ParticleSystem ps) { _ps = ps; }
            public bool enabled { get => _ps.Get("noise.enabled", false); set => _ps.Set("noise.enabled", value); }
            public MinMaxCurve strength { get => _ps.Get("noise.strength", new MinMaxCurve(1f)); set => _ps.Set("noise.strength", value); }
        }

        public struct VelocityOverLifetimeModule
        {
            private readonly ParticleSystem _ps;
            internal VelocityOverLifetimeModule(ParticleSystem ps) { _ps = ps; }
            public bool enabled { get => _ps.Get("vel.enabled", false); set => _ps.Set("vel.enabled", value); }
            public float xMultiplier { get => _ps.Get("vel.x", 1f); set => _ps.Set("vel.x", value); }
            public float yMultiplier { get => _ps.Get("vel.y", 1f); set => _ps.Set("vel.y", value); }
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }

    public class RenderPipelineAsset : ScriptableObject { }

    public static class GraphicsSettings
    {
        public static RenderPipelineAsset defaultRenderPipeline { get; set; } = ScriptableObject.CreateInstance<Universal.UniversalRenderPipelineAsset>();
        public static RenderPipelineAsset currentRenderPipeline => QualitySettingsRenderPipeline ?? defaultRenderPipeline;
        internal static RenderPipelineAsset QualitySettingsRenderPipeline;
    }

    public class VolumeProfile : ScriptableObject { }

    public class Volume : Behaviour
    {
        public VolumeProfile profile { get; set; }
    }
}

namespace UnityEngine.Rendering.Universal
{
    public class UniversalRenderPipelineAsset : RenderPipelineAsset
    {
        public bool gpuResidentDrawerEnableOcclusionCullingInCameras { get; set; }
    }
}
