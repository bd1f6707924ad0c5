/*
 * Extension methods that turn a list or a dictionary into a single string for logging.
 */
using System.Collections.Generic;
using System.Linq;

namespace org.ElvoMex.Tools.Lists
{
    public static class CollectionsUtils
    {
        public static string ToLogString<T>(this List<T> list, string separator = ", ")
        {
            // Example: a list of 1, 2, 3 gives "1, 2, 3".
            return $"{string.Join(separator, list)}";
        }

        public static string ToLogString<T, TK>(this Dictionary<T, TK> list, string separator = "\n")
        {
            // Each pair becomes Key:Value, one per line by default, after a "Dictionary:" header
            // line.
            return $"Dictionary:\n{string.Join(separator, list.Select(item => $"{item.Key}:{item.Value}"))}";
        }
    }
}
