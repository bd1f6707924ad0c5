/*
 * Flags are parsed lazily with the "--" prefix on first read and then cached. SetArgs drops the
 * cache so the next read reparses. RepackCommandArgs with another prefix replaces the whole set.
 */
using System;
using System.Collections.Generic;

namespace org.ElvoMex.Tools
{
    // The player's command line ("--key value" or "--key=value"), as Unity passes it; the start may set it.
    public static class CommandLineArgs
    {
        private static string[] _args;
        private static Dictionary<string, string> _flags;

        public static void SetArgs(string[] args)
        {
            _args = args;
            _flags = null;
        }

        public static void RepackCommandArgs(string prefix)
        {
            _flags = new Dictionary<string, string>();
            // Without SetArgs the process arguments are used, including the executable path, which
            // normally lacks the prefix.
            var args = _args ?? Environment.GetCommandLineArgs();
            for (var i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith(prefix))
                {
                    continue;
                }

                var key = args[i].Substring(prefix.Length);
                var eq = key.IndexOf('=');
                if (eq >= 0)
                {
                    _flags[key.Substring(0, eq)] = key.Substring(eq + 1);
                }
                else
                {
                    // Example: --port 9000 --debug --mode=fast gives port=9000, debug="" and
                    // mode=fast. A next token starting with the prefix is not consumed as a value.
                    // A repeated key keeps its last value.
                    _flags[key] = i + 1 < args.Length && !args[i + 1].StartsWith(prefix) ? args[++i] : "";
                }
            }
        }

        /// <summary>
        /// Checks presence only: "--debug false" is still true.
        /// </summary>
        public static bool GetFlagBool(string flag) => Flags.ContainsKey(flag);

        public static string GetFlagString(string flag) => Flags.GetValueOrDefault(flag);

        /// <summary>
        /// A missing or non-numeric value gives 0.
        /// </summary>
        public static int GetFlagInt(string flag) => int.TryParse(GetFlagString(flag), out var value) ? value : 0;

        private static Dictionary<string, string> Flags
        {
            get
            {
                if (_flags == null)
                {
                    RepackCommandArgs("--");
                }

                return _flags;
            }
        }
    }
}
