/*
 * A string extension that upper-cases the first character using invariant culture.
 */
namespace SolreTec.Utils
{
    public static class StringExtensions
    {
        public static string FirstCharToUpper(this string text) =>
            string.IsNullOrEmpty(text) ? text : char.ToUpperInvariant(text[0]) + text.Substring(1);
    }
}
