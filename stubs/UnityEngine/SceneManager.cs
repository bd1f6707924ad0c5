// Stand-in for UnityEngine.SceneManagement (Unity is not available here). Scenes are builders registered with
// EngineHost.RegisterScene; a load requested with LoadScene happens at the start of the next EngineHost.Step, like Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene : IEquatable<Scene>
    {
        internal int _handle;
        internal string _name;

        public string name => _name;
        public int handle => _handle;
        /// <summary>
        /// The path is built from the name under one fixed folder; Unity reports the asset path the
        /// scene was actually saved at.
        /// </summary>
        public string path => "Assets/Scenes/" + _name + ".unity";

        public static bool operator ==(Scene a, Scene b) => a._handle == b._handle;
        public static bool operator !=(Scene a, Scene b) => a._handle != b._handle;
        public bool Equals(Scene o) => _handle == o._handle;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => _handle;
    }

    public static class SceneManager
    {
        private static readonly List<Scene> _loaded = new List<Scene>();
        private static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> _pending = new List<(string, LoadSceneMode, AsyncOperation)>();
        private static Scene _active;
        private static int _nextHandle = 1;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        internal static int ActiveHandle => _active._handle;

        internal static Scene SceneByHandle(int handle)
        {
            if (handle == -1)
            {
                return new Scene { _handle = -1, _name = "DontDestroyOnLoad" };
            }
            return _loaded.FirstOrDefault(s => s._handle == handle);
        }

        /// <summary>
        /// Before the first load has been processed, this returns a default scene with handle 0 and
        /// no name; in Unity a running player always has an active scene.
        /// </summary>
        public static Scene GetActiveScene() => _active;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(NameOf(sceneBuildIndex), mode);

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadSceneAsync(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (EngineHost.FindBuilder(sceneName) == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings (no builder registered).");
                return null;
            }
            var op = new AsyncOperation();
            _pending.Add((sceneName, mode, op));
            return op;
        }

        private static string NameOf(int index)
        {
            return index >= 0 && index < EngineHost.SceneNames.Count ? EngineHost.SceneNames[index] : "#" + index;
        }

        // Called by EngineHost.Step at the start of a frame.
        internal static void ProcessPending()
        {
            // A load that a scene's build asks for waits for the next frame, as in Unity.
            for (int n = _pending.Count; n > 0 && _pending.Count > 0; n--)
            {
                (string name, LoadSceneMode mode, AsyncOperation op) = _pending[0];
                _pending.RemoveAt(0);
                Load(name, mode);
                op.Finish();
            }
        }

        private static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                EngineHost.DestroyScene(false);
                foreach (Scene s in _loaded.ToArray())
                {
                    sceneUnloaded?.Invoke(s);
                }
                _loaded.Clear();
            }
            var scene = new Scene { _handle = _nextHandle++, _name = name };
            _loaded.Add(scene);
            Scene old = _active;
            if (mode == LoadSceneMode.Single)
            {
                _active = scene;
            }
            int keep = _active._handle;
            _active = scene;
            Time.LevelLoaded();
            Action build = EngineHost.FindBuilder(name);
            EngineHost.RunDeferred(() =>
            {
                try
                {
                    build();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            });
            _active = SceneByHandle(keep);
            sceneLoaded?.Invoke(scene, mode);
            if (mode == LoadSceneMode.Single)
            {
                activeSceneChanged?.Invoke(old, scene);
            }
            EngineHost.PrintScreen();
        }

        internal static void Reset()
        {
            _loaded.Clear();
            _pending.Clear();
            _active = default;
            sceneLoaded = null;
            sceneUnloaded = null;
            activeSceneChanged = null;
        }
    }
}
