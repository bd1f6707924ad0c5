using System.Text.RegularExpressions;

namespace org.ElvoMex.Tools.Runtime.Scripts.Utils
{
    public static class StringUtils
    {
        // The text without its rich-text tags (<b>, <mspace=..> ...).
        public static string RemoveTags(this string text) => text == null ? null : Regex.Replace(text, "<[^>]*>", "");
    }
}
