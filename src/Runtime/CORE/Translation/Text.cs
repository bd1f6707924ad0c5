/*
 * Translations load on first use and stay cached for the process, with no reload. Get looks a key
 * up, then formats it with any positional arguments. The model overload takes the raw text and
 * fills named placeholders from the model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using File = System.IO.File;
using IOPath = System.IO.Path;
using System.Text.RegularExpressions;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core.Translation
{
    // Translations from the strings file (key=value lines, '#' comments; src/Resources/strings.txt).
    // An unknown key translates to itself; {0}.. take the arguments, {Field} takes a model field.
    public static class Text
    {
        private static Dictionary<string, string> _translations;

        public static Dictionary<string, string> Translations => _translations ??= Load();

        public static string Get(string key, params object[] args)
        {
            // A null key yields an empty string. A missing key is returned as is and, when
            // arguments are given, is used as the format text.
            var text = key == null ? "" : Translations.GetValueOrDefault(key, key);
            // Without arguments the text comes back unformatted, which keeps {Field} placeholders
            // intact for the model overload. A {n} beyond the argument count makes string.Format
            // throw FormatException.
            return args == null || args.Length == 0 ? text : string.Format(CultureInfo.InvariantCulture, text, args);
        }

        public static string Get(string key, DynamicModel model)
        {
            // \w also matches digits, so {0} is looked up as a field named "0". A null model or a
            // null value becomes empty. Example: "Win {Amount}" with Amount 5 gives "Win 5".
            return Regex.Replace(Get(key), @"\{(\w+)\}", m => model?.Get<object>(m.Groups[1].Value)?.ToString() ?? "");
        }

        private static Dictionary<string, string> Load()
        {
            var result = new Dictionary<string, string>();
            var file = IOPath.Combine(AppContext.BaseDirectory, "strings.txt");
            // A missing file caches an empty dictionary, so every key translates to itself until
            // restart.
            if (!File.Exists(file))
            {
                Log.Warn("No strings file: " + file);
                return result;
            }

            foreach (var line in File.ReadAllLines(file))
            {
                var i = line.IndexOf('=');
                // Splitting at the first '=' lets values contain '='. i > 0 skips lines that have
                // no '=' or start with one, and '#' counts only in the first column. A later
                // duplicate key overwrites an earlier one, and a written \n in a value becomes a
                // newline.
                if (i > 0 && !line.StartsWith("#"))
                {
                    result[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim().Replace("\\n", "\n");
                }
            }

            return result;
        }
    }

    // A kf or money value in hundredths, shown with two decimals.
    public class TextFormatValue
    {
        private readonly long _value;

        public TextFormatValue(long value)
        {
            _value = value;
        }

        /// <summary>
        /// Decimal division is exact: 12345 gives "123.45" and -5 gives "-0.05", always with a dot.
        /// </summary>
        public override string ToString() => (_value / 100m).ToString("0.00", CultureInfo.InvariantCulture);
    }

    // A time string shown as given.
    public class TextFormatTime
    {
        private readonly string _time;

        public TextFormatTime(string time)
        {
            _time = time;
        }

        public override string ToString() => _time;
    }
}
