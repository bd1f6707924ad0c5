// Stand-in for UnityEngine.Input (legacy input manager) fed by EngineHost.PressKey/ReleaseKey and the console (Unity is not available here).
//
// Console key mapping (EngineHost.StartConsoleInput): letters, digits, F-keys, arrows, Enter, Space, Escape,
// Tab, Backspace map to the same KeyCode; Shift held with a key also holds LeftShift, and a shifted digit that a
// terminal sends as its character (! @ # $ % ^ & * ( )) is that digit with Shift. Typed characters and Backspace
// ('\b') go to inputString. A console key is a press held for HoldFrames frames. Stand-in keys: F1 prints the
// text screen; F2 = left mouse button (Mouse0), F3 = right mouse button (Mouse1), F4 = middle button (Mouse2);
// F5 toggles the window's focus (EngineHost); PageUp / PageDown = mouse scroll wheel +1 / -1.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    public static class Input
    {
        public const int HoldFrames = 5;

        private static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _up = new HashSet<KeyCode>();
        private static readonly Dictionary<KeyCode, int> _auto = new Dictionary<KeyCode, int>();
        private static readonly ConcurrentQueue<(KeyCode key, bool press, int frames)> _events = new ConcurrentQueue<(KeyCode, bool, int)>();
        private static float _pendingScroll;
        private static string _pendingString = "";
        private static Thread _reader;

        /// <summary>
        /// In this stub the mouse position has a setter and starts fixed at (960, 540, 0), and
        /// nothing in this file moves it; Unity's Input.mousePosition is read-only and follows the
        /// real pointer.
        /// </summary>
        public static Vector3 mousePosition { get; set; } = new Vector3(960f, 540f, 0f);
        public static Vector2 mouseScrollDelta { get; private set; }
        public static string inputString { get; private set; } = "";

        internal static void Press(KeyCode key, int frames)
        {
            _events.Enqueue((key, true, frames));
        }

        internal static void Release(KeyCode key)
        {
            _events.Enqueue((key, false, 0));
        }

        internal static void Scroll(float delta)
        {
            lock (_events)
            {
                _pendingScroll += delta;
            }
        }

        internal static void BeginFrame()
        {
            _down.Clear();
            _up.Clear();
            foreach (KeyCode k in _auto.Keys.ToArray())
            {
                if (--_auto[k] <= 0)
                {
                    _auto.Remove(k);
                    if (_held.Remove(k))
                    {
                        _up.Add(k);
                    }
                }
            }
            var chars = new System.Text.StringBuilder();
            while (_events.TryDequeue(out (KeyCode key, bool press, int frames) e))
            {
                if (e.press)
                {
                    if (_held.Add(e.key))
                    {
                        _down.Add(e.key);
                    }
                    if (e.frames > 0)
                    {
                        _auto[e.key] = e.frames;
                    }
                }
                else if (_held.Remove(e.key))
                {
                    _up.Add(e.key);
                    _auto.Remove(e.key);
                }
            }
            lock (_events)
            {
                mouseScrollDelta = new Vector2(0f, _pendingScroll);
                _pendingScroll = 0f;
                inputString = _pendingString;
                _pendingString = "";
            }
        }

        internal static void Reset()
        {
            _held.Clear();
            _down.Clear();
            _up.Clear();
            _auto.Clear();
            while (_events.TryDequeue(out _))
            {
            }
            _pendingScroll = 0f;
            mouseScrollDelta = Vector2.zero;
        }

        public static bool GetKey(KeyCode key) => _held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => _down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => _up.Contains(key);
        public static bool GetKey(string name) => GetKey(KeyOf(name));
        public static bool GetKeyDown(string name) => GetKeyDown(KeyOf(name));
        public static bool GetKeyUp(string name) => GetKeyUp(KeyOf(name));
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        /// <summary>
        /// An axis name not matched below gives 0 in this stub, whereas Unity throws an
        /// ArgumentException for an axis that is not set up in the Input Manager.
        /// </summary>
        public static float GetAxisRaw(string axis)
        {
            switch (axis)
            {
                case "Mouse ScrollWheel":
                    return mouseScrollDelta.y * 0.1f;
                // Only the arrow keys drive these two axes in this stub; Unity's default
                // Horizontal and Vertical axes also read A/D and W/S plus joystick input. The raw
                // value is -1, 0 or 1; holding both arrows gives 1 - 1 = 0.
                case "Horizontal":
                    return (GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) ? 1f : 0f);
                case "Vertical":
                    return (GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) ? 1f : 0f);
                default:
                    return 0f;
            }
        }

        // Unity's key names: "a", "1", "space", "return", "left shift", "f1", "[1]" ...
        private static KeyCode KeyOf(string name)
        {
            if (name.Length == 1 && char.IsDigit(name[0]))
            {
                return KeyCode.Alpha0 + (name[0] - '0');
            }
            if (name.Length == 3 && name[0] == '[' && char.IsDigit(name[1]))
            {
                return KeyCode.Keypad0 + (name[1] - '0');
            }
            string compact = name.Replace(" ", "");
            if (compact.EndsWith("arrow") == false && (compact == "up" || compact == "down" || compact == "left" || compact == "right"))
            {
                compact += "arrow";
            }
            if (compact == "enter")
            {
                compact = "KeypadEnter";
            }
            return Enum.TryParse(compact, true, out KeyCode k) ? k : throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        // ---- console ----
        internal static void StartConsoleReader()
        {
            if (_reader != null || Console.IsInputRedirected)
            {
                return;
            }
            _reader = new Thread(ReadConsole) { IsBackground = true, Name = "console input" };
            _reader.Start();
        }

        private static void ReadConsole()
        {
            while (true)
            {
                if (!Console.KeyAvailable)
                {
                    Thread.Sleep(10);
                    continue;
                }
                ConsoleKeyInfo info = Console.ReadKey(true);
                KeyCode key = FromConsole(info.Key);
                bool shift = (info.Modifiers & ConsoleModifiers.Shift) != 0;
                int shiftedDigit = ")!@#$%^&*(".IndexOf(info.KeyChar);
                if (key == KeyCode.None && shiftedDigit >= 0)
                {
                    key = KeyCode.Alpha0 + shiftedDigit;
                    shift = true;
                }
                if (info.Key == ConsoleKey.PageUp || info.Key == ConsoleKey.PageDown)
                {
                    Scroll(info.Key == ConsoleKey.PageUp ? 1f : -1f);
                    continue;
                }
                if (key == KeyCode.None)
                {
                    continue;
                }
                if (shift)
                {
                    Press(KeyCode.LeftShift, HoldFrames);
                }
                Press(key, HoldFrames);
                if (info.KeyChar >= ' ' || key == KeyCode.Backspace)
                {
                    lock (_events)
                    {
                        _pendingString += key == KeyCode.Backspace ? '\b' : info.KeyChar;
                    }
                }
            }
        }

        private static KeyCode FromConsole(ConsoleKey k)
        {
            if (k >= ConsoleKey.A && k <= ConsoleKey.Z)
            {
                return KeyCode.A + (k - ConsoleKey.A);
            }
            if (k >= ConsoleKey.D0 && k <= ConsoleKey.D9)
            {
                return KeyCode.Alpha0 + (k - ConsoleKey.D0);
            }
            if (k >= ConsoleKey.NumPad0 && k <= ConsoleKey.NumPad9)
            {
                return KeyCode.Keypad0 + (k - ConsoleKey.NumPad0);
            }
            switch (k)
            {
                case ConsoleKey.F1: return KeyCode.F1;
                case ConsoleKey.F2: return KeyCode.Mouse0;
                case ConsoleKey.F3: return KeyCode.Mouse1;
                case ConsoleKey.F4: return KeyCode.Mouse2;
                case ConsoleKey.F5: return KeyCode.F5;
                case ConsoleKey.F6: return KeyCode.F6;
                case ConsoleKey.F7: return KeyCode.F7;
                case ConsoleKey.F8: return KeyCode.F8;
                case ConsoleKey.F9: return KeyCode.F9;
                case ConsoleKey.F10: return KeyCode.F10;
                case ConsoleKey.F11: return KeyCode.F11;
                case ConsoleKey.F12: return KeyCode.F12;
                case ConsoleKey.Enter: return KeyCode.Return;
                case ConsoleKey.Spacebar: return KeyCode.Space;
                case ConsoleKey.Escape: return KeyCode.Escape;
                case ConsoleKey.Tab: return KeyCode.Tab;
                case ConsoleKey.Backspace: return KeyCode.Backspace;
                case ConsoleKey.Delete: return KeyCode.Delete;
                case ConsoleKey.UpArrow: return KeyCode.UpArrow;
                case ConsoleKey.DownArrow: return KeyCode.DownArrow;
                case ConsoleKey.LeftArrow: return KeyCode.LeftArrow;
                case ConsoleKey.RightArrow: return KeyCode.RightArrow;
                case ConsoleKey.OemMinus: return KeyCode.Minus;
                case ConsoleKey.OemPlus: return KeyCode.Equals;
                default: return KeyCode.None;
            }
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Exclaim = 33,
        DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        RightCommand = 309, LeftCommand = 310, LeftWindows = 311, RightWindows = 312, AltGr = 313, Help = 315, Print = 316,
        SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3,
    }
}
