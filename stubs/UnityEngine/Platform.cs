// Stand-in for UnityEngine's Application, PlayerPrefs, Screen, Display, QualitySettings, SystemInfo, Cursor, JsonUtility (Unity is not available here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13,
        LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32, Lumin = 33,
        Stadia = 34, CloudRendering = 35, GameCoreXboxSeries = 36, GameCoreXboxOne = 37, PS5 = 38, EmbeddedLinuxArm64 = 39,
        EmbeddedLinuxArm32 = 40, EmbeddedLinuxX64 = 41, EmbeddedLinuxX86 = 42, LinuxServer = 43, WindowsServer = 44, OSXServer = 45,
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    // Paths: root = $PROGRAM_DATA_DIR, else ~/.local/share/Program. persistentDataPath = <root>/persistent,
    // dataPath = <root>/player/Program_Data (so dataPath/../.. is <root>), streamingAssetsPath = dataPath/StreamingAssets.
    public static class Application
    {
        internal static bool QuitRequested;

        public static event Action<string, string, LogType> logMessageReceived;
        public static event Action<string, string, LogType> logMessageReceivedThreaded;
        public static event Action quitting;

        public static string RootDir
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("PROGRAM_DATA_DIR");
                return !string.IsNullOrEmpty(env) ? env
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "Program");
            }
        }

        private static string Dir(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        public static string persistentDataPath => Dir(Path.Combine(RootDir, "persistent"));
        public static string dataPath => Dir(Path.Combine(RootDir, "player", "Program_Data"));
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");

        /// <summary>
        /// Always LinuxPlayer, whatever the host, whereas Unity reports the platform the player
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isPlaying => true;
        public static bool isFocused { get; internal set; } = true;
        public static string version { get; set; } = "1.0";
        public static bool runInBackground { get; set; } = true;

        public static void Quit()
        {
            Quit(0);
        }

        /// <summary>
        /// Here quitting only logs and sets QuitRequested, and the process keeps running; in a
        /// Unity player, Quit ends the application.
        /// </summary>
        public static void Quit(int exitCode)
        {
            Debug.Log("Application.Quit(" + exitCode + ")");
            QuitRequested = true;
        }

        internal static void RaiseLog(string message, string stack, LogType type)
        {
            logMessageReceived?.Invoke(message, stack, type);
            logMessageReceivedThreaded?.Invoke(message, stack, type);
        }

        internal static void RaiseQuitting()
        {
            quitting?.Invoke();
        }
    }


    // Kept in memory and in <persistentDataPath>/playerprefs.json (written on Save and on every Set).
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> _values;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        private static Dictionary<string, object> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (KeyValuePair<string, JsonElement> p in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
                        {
                            _values[p.Key] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
                                : p.Value.TryGetInt32(out int i) ? i : (object)p.Value.GetSingle();
                        }
                    }
                }
                return _values;
            }
        }

        internal static void Reset()
        {
            _values = null;
        }

        private static T Get<T>(string key, T def) => Values.TryGetValue(key, out object v) && v is T t ? t : def;

        private static void Set(string key, object value)
        {
            Values[key] = value;
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is int i ? i : Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public RefreshRate refreshRateRatio { get; set; }

        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public struct RefreshRate
    {
        public uint numerator;
        public uint denominator;
        public double value => denominator == 0 ? 0 : (double)numerator / denominator;
    }

    public struct DisplayInfo : IEquatable<DisplayInfo>
    {
        public string name;
        public int width;
        public int height;
        public RefreshRate refreshRate;
        public RectInt workArea;

        public bool Equals(DisplayInfo o) => name == o.name && width == o.width && height == o.height;
        public override bool Equals(object o) => o is DisplayInfo d && Equals(d);
        public override int GetHashCode() => HashCode.Combine(name, width, height);
    }

    public struct RectInt
    {
        public int x;
        public int y;
        public int width;
        public int height;

        public RectInt(int x, int y, int width, int height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    // One 1920x1080 window on one monitor.
    public static class Screen
    {
        private static readonly DisplayInfo _monitor = new DisplayInfo { name = "Display 1", width = 1920, height = 1080,
            refreshRate = new RefreshRate { numerator = 60, denominator = 1 }, workArea = new RectInt(0, 0, 1920, 1080) };

        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static Resolution[] resolutions => new[] { (1280, 720), (1600, 900), (1920, 1080) }
            .Select(r => new Resolution { width = r.Item1, height = r.Item2, refreshRate = 60, refreshRateRatio = new RefreshRate { numerator = 60, denominator = 1 } }).ToArray();
        public static DisplayInfo mainWindowDisplayInfo => _monitor;

        public static void SetResolution(int w, int h, bool fullscreen)
        {
            SetResolution(w, h, fullscreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed);
        }

        /// <summary>
        /// The new size and mode apply at once and preferredRefreshRate is ignored, whereas Unity
        /// applies the switch when the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, FullScreenMode mode, int preferredRefreshRate = 0)
        {
            width = w;
            height = h;
            fullScreenMode = mode;
            fullScreen = mode != FullScreenMode.Windowed;
        }

        public static void GetDisplayLayout(List<DisplayInfo> displayLayout)
        {
            displayLayout.Clear();
            displayLayout.Add(_monitor);
        }
    }

    public class Display
    {
        public static Display[] displays { get; } = { new Display { active = true } };
        public static Display main => displays[0];

        public bool active { get; private set; }
        public int systemWidth => 1920;
        public int systemHeight => 1080;

        public void Activate()
        {
            active = true;
        }

        /// <summary>
        /// The size and refresh rate arguments are ignored, whereas Unity uses them to set the
        /// display's resolution.
        /// </summary>
        public void Activate(int width, int height, RefreshRate refreshRate)
        {
            active = true;
        }
    }

    public static class QualitySettings
    {
        private static int _level = 2;

        public static string[] names { get; } = { "Low", "Medium", "High", "Ultra" };
        public static event Action<int, int> activeQualityLevelChanged;

        public static int GetQualityLevel() => _level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            index = Math.Clamp(index, 0, names.Length - 1);
            int old = _level;
            _level = index;
            if (old != index)
            {
                activeQualityLevelChanged?.Invoke(old, index);
            }
        }
    }

    public static class SystemInfo
    {
        public static string processorType => Environment.ProcessorCount + "-core " + System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture;
        public static string graphicsDeviceName => "None (text stand-in)";
        public static string graphicsDeviceVendor => "None";
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    // Public fields (and properties) as JSON, like Unity's JsonUtility for the plain classes the code uses.
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };
        private static readonly JsonSerializerOptions _pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, _options);
        public static object FromJson(string json, Type type) => JsonSerializer.Deserialize(json, type, _options);
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? _pretty : _options);
    }
}
