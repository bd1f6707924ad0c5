/*
 * Declares a translation store: a key-to-text dictionary, plus a lookup whose fallback defaults to
 * null.
 */
namespace org.ElvoMex.Core.Translation
{
    using System.Collections.Generic;

    public interface ITextRepository
    {
        Dictionary<string, string> Translations { get; }

        string Get(string key, string def = null);
    }
}
