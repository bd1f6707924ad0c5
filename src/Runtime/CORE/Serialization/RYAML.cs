/*
 * An internal contract that returns a dictionary as a plain object, hiding its generic type
 * arguments.
 */
namespace org.ElvoMex.Tools
{
    internal interface ISerializableDictionaryReader
    {
        object GetUntypedDictionary();
    }
}
