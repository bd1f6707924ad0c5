// Stand-in for the Unity player loop (the stand-in's own API; Unity is not available here).
//
// EngineHost drives everything the engine would:
//   RegisterScene(name, build)  - a builder that SceneManager.LoadScene(name) runs; scene index = registration order.
//   Step(deltaTime)             - one frame: time -> input -> pending scene load -> Start -> FixedUpdate -> Update
//                                 -> Invoke/coroutines -> UniRx main-thread queue -> LateUpdate
//                                 -> WaitForEndOfFrame coroutines -> deferred Destroy.
//   RunRealTime(stop)           - steps in real time (~60 fps) until Application.Quit() or stop() is true.
//   Reset()                     - for tests: destroys all objects, forgets scenes, time, PlayerPrefs cache, input.
//   Screen() / PrintScreen()    - the text "screen": texts of active objects, grouped by root (a text that is
//                                 clear, under a CanvasGroup of alpha 0, scaled to nothing or placed outside its
//                                 RectMask2D draws nothing).
//   PressKey/ReleaseKey, StartConsoleInput - input (see Input.cs for the key mapping); F5 toggles the window's focus.
// Scene builders run with Awake/OnEnable deferred: like a scene file, all objects of the scene exist and their
// missing serialized references get placeholders (Placeholders.cs) before any Awake runs. Instantiate does the same.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        private static readonly List<GameObject> _objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static readonly List<(Object obj, float due)> _destroys = new List<(Object, float)>();
        private static readonly ConcurrentQueue<Action> _mainQueue = new ConcurrentQueue<Action>();
        internal static readonly List<string> SceneNames = new List<string>();
        private static readonly Dictionary<string, Action> _builders = new Dictionary<string, Action>();
        private static long _serial;
        private static int _mainThreadId = Thread.CurrentThread.ManagedThreadId;

        internal static bool Building { get; private set; }

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == _mainThreadId;

        // ---- registry ----
        internal static void Register(GameObject go)
        {
            go._serial = ++_serial;
            _objects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            _objects.Remove(go);
        }

        internal static GameObject[] AllGameObjects()
        {
            return _objects.Where(g => !g._destroyed).ToArray();
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            _destroys.Add((obj, delay <= 0f ? float.NegativeInfinity : Time.time + delay));
        }

        // ---- scenes ----
        public static void RegisterScene(string name, Action build)
        {
            if (!_builders.ContainsKey(name))
            {
                SceneNames.Add(name);
            }
            _builders[name] = build;
        }

        internal static Action FindBuilder(string name)
        {
            return _builders.TryGetValue(name, out Action b) ? b : null;
        }

        // Runs build with Awake/OnEnable held back; then fills placeholders of every object it made and wakes them.
        internal static void RunDeferred(Action build)
        {
            if (Building)
            {
                build();
                return;
            }
            long mark = _serial;
            Building = true;
            try
            {
                build();
                var filled = new HashSet<GameObject>();
                while (true)
                {
                    List<GameObject> fresh = Created(mark).Where(g => !filled.Contains(g)).ToList();
                    if (fresh.Count == 0)
                    {
                        break;
                    }
                    foreach (GameObject g in fresh)
                    {
                        filled.Add(g);
                        foreach (Component c in g._components.ToArray())
                        {
                            Placeholders.Fill(c, g._placeholderDepth);
                        }
                    }
                }
            }
            finally
            {
                Building = false;
            }
            foreach (GameObject g in Created(mark))
            {
                Transform p = g.transform?.parent;
                if (!g._destroyed && (p == null || p.gameObject._serial <= mark) && g.activeInHierarchy)
                {
                    Lifecycle.ActivationChanged(g, true);
                }
            }
        }

        private static List<GameObject> Created(long mark)
        {
            int i = _objects.Count;
            while (i > 0 && _objects[i - 1]._serial > mark)
            {
                i--;
            }
            return _objects.GetRange(i, _objects.Count - i).Where(g => !g._destroyed).ToList();
        }

        internal static void DestroyScene(bool all)
        {
            foreach (GameObject go in AllGameObjects())
            {
                if (go.transform.parent == null && (all || !go._dontDestroy))
                {
                    go.DestroyNow();
                }
            }
        }

        // ---- main-thread queue (UniRx) ----
        public static void Post(Action action)
        {
            _mainQueue.Enqueue(action);
        }

        private static void DrainMainQueue()
        {
            for (int n = _mainQueue.Count; n > 0 && _mainQueue.TryDequeue(out Action a); n--)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // ---- the frame ----
        public static void Step(float deltaTime)
        {
            _mainThreadId = Thread.CurrentThread.ManagedThreadId;
            Time.Advance(deltaTime);
            Input.BeginFrame();
            if (Input.GetKeyDown(KeyCode.F5))
            {
                ToggleFocus();
            }
            SceneManagement.SceneManager.ProcessPending();

            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                if (!mb._started && mb._awoken && mb.isActiveAndEnabled)
                {
                    mb._started = true;
                    Lifecycle.CallMessage(mb, "Start");
                }
            }
            // FixedUpdate runs exactly once per Step, whatever deltaTime is. Unity runs it zero or
            // more times a frame to keep pace with its fixed timestep, so fixed-rate logic here
            // follows the frame rate.
            CallAll("FixedUpdate");
            CallAll("Update");
            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                if (!mb._destroyed)
                {
                    mb.RunInvokes();
                    foreach (Coroutine co in mb._coroutines.ToArray())
                    {
                        co.Tick(false);
                    }
                }
            }
            UniRx.MainThreadScheduler.Instance.RunDue();
            DrainMainQueue();
            CallAll("LateUpdate");
            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                foreach (Coroutine co in mb._coroutines.ToArray())
                {
                    co.Tick(true);
                }
            }
            // Due destroys happen only here, after LateUpdate and the WaitForEndOfFrame
            // coroutines. Unity completes them before rendering, so in Unity end-of-frame
            // coroutines no longer see those objects.
            foreach ((Object obj, float due) d in _destroys.ToArray())
            {
                if (d.due <= Time.time)
                {
                    _destroys.Remove(d);
                    d.obj.DestroyNow();
                }
            }
            if (Input.GetKeyDown(KeyCode.F1))
            {
                PrintScreen();
            }
        }

        private static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                if (mb._started && mb.isActiveAndEnabled)
                {
                    System.Reflection.MethodInfo m = Lifecycle.FindMethod(mb.GetType(), message);
                    if (m != null)
                    {
                        Lifecycle.Call(mb, m);
                    }
                }
            }
        }

        public static void RunRealTime(Func<bool> stop = null, float framesPerSecond = 60f)
        {
            var clock = Stopwatch.StartNew();
            double last = 0;
            var frame = TimeSpan.FromSeconds(1.0 / framesPerSecond);
            while (!Application.QuitRequested && (stop == null || !stop()))
            {
                double now = clock.Elapsed.TotalSeconds;
                Step((float)(now - last));
                last = now;
                TimeSpan left = frame - TimeSpan.FromSeconds(clock.Elapsed.TotalSeconds - now);
                if (left > TimeSpan.Zero)
                {
                    Thread.Sleep(left);
                }
            }
            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                Lifecycle.CallMessage(mb, "OnApplicationQuit");
            }
            Application.RaiseQuitting();
        }

        public static void Reset()
        {
            DestroyScene(true);
            _objects.Clear();
            Behaviours.Clear();
            _destroys.Clear();
            while (_mainQueue.TryDequeue(out _))
            {
            }
            UniRx.MainThreadScheduler.Instance.Clear();
            SceneNames.Clear();
            _builders.Clear();
            SceneManagement.SceneManager.Reset();
            Time.Reset();
            PlayerPrefs.Reset();
            Input.Reset();
            Application.QuitRequested = false;
            Placeholders.Reset();
        }

        // ---- input ----
        public static void PressKey(KeyCode key)
        {
            Input.Press(key, -1);
        }

        public static void ReleaseKey(KeyCode key)
        {
            Input.Release(key);
        }

        public static void StartConsoleInput()
        {
            Input.StartConsoleReader();
        }

        // The window losing or gaining focus: Unity sends OnApplicationFocus, and on a desktop player that does not
        // run in the background OnApplicationPause too.
        private static void ToggleFocus()
        {
            Application.isFocused = !Application.isFocused;
            foreach (MonoBehaviour mb in Behaviours.ToArray())
            {
                if (mb.isActiveAndEnabled)
                {
                    Lifecycle.CallMessage(mb, "OnApplicationFocus", Application.isFocused);
                    if (!Application.runInBackground)
                    {
                        Lifecycle.CallMessage(mb, "OnApplicationPause", !Application.isFocused);
                    }
                }
            }
            Debug.Log("Window focus: " + Application.isFocused + "; sounds playing: " + string.Join(", ", Object.FindObjectsOfType<AudioSource>()
                .Where(a => a.isPlaying).Select(a => a.name + (a.mute ? " (muted)" : ""))));
        }

        // ---- the text screen ----
        public static string Screen()
        {
            var sb = new StringBuilder();
            sb.Append("==== screen: ").Append(SceneManagement.SceneManager.GetActiveScene().name).Append(" (frame ").Append(Time.frameCount).Append(") ====\n");
            foreach (GameObject root in AllGameObjects().Where(g => g.transform.parent == null && g.activeInHierarchy))
            {
                var lines = new List<string>();
                foreach (Component c in root.GetComponentsInChildren<Component>(false))
                {
                    string text = c is TMPro.TMP_Text t ? t.text : c is UI.Text u ? u.text : null;
                    if (!string.IsNullOrWhiteSpace(text) && ((Behaviour)c).enabled && Drawn((UI.Graphic)c))
                    {
                        lines.Add("  " + c.name + ": " + text.Replace("\n", " | "));
                    }
                }
                if (lines.Count > 0)
                {
                    sb.Append('[').Append(root.name).Append("]\n");
                    foreach (string l in lines)
                    {
                        sb.Append(l).Append('\n');
                    }
                }
            }
            return sb.ToString();
        }

        // A text draws unless it is clear, under a CanvasGroup whose alpha is 0, scaled to nothing or placed outside
        // the rect of a RectMask2D above it.
        private static bool Drawn(UI.Graphic c)
        {
            for (var t = c.transform; t != null; t = t.parent)
            {
                if (t.GetComponent<CanvasGroup>()?.alpha == 0f)
                {
                    return false;
                }
            }
            Vector3 scale = c.transform.lossyScale, p = c.transform.position;
            var mask = c.GetComponentInParent<UI.RectMask2D>()?.transform as RectTransform;
            var corners = new Vector3[4];
            mask?.GetWorldCorners(corners);
            return c.color.a > 0f && scale.x != 0f && scale.y != 0f
                && (mask == null || p.x >= corners[0].x && p.x <= corners[2].x && p.y >= corners[0].y && p.y <= corners[2].y);
        }

        public static void PrintScreen()
        {
            Console.Out.Write(Screen());
        }
    }
}
