using System;
using System.Globalization;
using System.Text.RegularExpressions;
using org.ElvoMex.Core;

namespace SolreTec
{
    public static class GameUtils
    {
        // A value in hundredths with two decimals.
        public static string FormatValue(long value) => (value / 100m).ToString("0.00", CultureInfo.InvariantCulture);

        // Money through the server's "ValueFormat" (its {Value...} part takes the number), then the currency.
        public static string GetFormattedValueString(this long value, string currency = null)
        {
            var format = Settings.Model?.GetString("ValueFormat", null);
            var text = string.IsNullOrEmpty(format)
                ? FormatValue(value)
                : Regex.Replace(format, @"\{Value[^}]*\}", FormatValue(value));
            return string.IsNullOrEmpty(currency) || text.Contains(currency) ? text : text + " " + currency;
        }

        public static string FormatMonospace(string text, int mspace) => $"<mspace={mspace}>{text}</mspace>";

        public static float CycleClamp01(float value) => value - (float)Math.Floor(value);

        // One strings file holds one language: the server's language is only logged.
        public static void UpdateLang(string lang) => Log.Info("Language: " + lang);
    }
}
