// Stand-in for UnityEngine.Time and UnityEngine.Debug (Unity is not available here); Debug writes to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    // Time advances only through EngineHost.Step; realtimeSinceStartup is the summed unscaled step time.
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        private static float _levelLoadTime;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = MathF.Min(dt, 0.3333333f) * timeScale;
            time += deltaTime;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
        }

        internal static void LevelLoaded()
        {
            _levelLoadTime = time;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = unscaledTime = realtimeSinceStartup = _levelLoadTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public static class Debug
    {

        internal static void Write(LogType type, string text)
        {
            string prefix = type == LogType.Log ? "" : "[" + type + "] ";
            if (type == LogType.Log || type == LogType.Warning)
            {
                Console.Out.WriteLine(prefix + text);
            }
            else
            {
                Console.Error.WriteLine(prefix + text);
            }
            // Exceptions pass the stack of this call, not the exception's own stack, and other
            // types pass none; Unity hands on the stack recorded for the message.
            Application.RaiseLog(text, type == LogType.Exception ? Environment.StackTrace : "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message?.ToString() ?? "Null"); }
        /// <summary>
        /// The context is ignored here; Unity uses it to link the log entry to that object.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogError(object message) { Write(LogType.Error, message?.ToString() ?? "Null"); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception?.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Write(LogType.Assert, "Assertion failed");
            }
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Write(LogType.Assert, message?.ToString());
            }
        }
    }
}
