// Stand-in for Odin Inspector/Serializer (Sirenix): the types the project names; Odin's own serialization is not done (Unity is not available here).
using System;
using UnityEngine;

namespace Sirenix.Serialization
{
    [Serializable]
    public struct SerializationData
    {
    }

    public interface ISupportsPrefabSerialization
    {
        SerializationData SerializationData { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class OdinSerializeAttribute : Attribute { }

    // Nothing is stored in SerializationData here: the builders set values directly.
    public static class UnitySerializationUtility
    {
        /// <summary>
        /// Leaves the object untouched, where Odin's DeserializeUnityObject fills its
        /// Odin-serialized members from data.
        /// </summary>
        public static void DeserializeUnityObject(UnityEngine.Object unityObject, ref SerializationData data) { }

        public static void SerializeUnityObject(UnityEngine.Object unityObject, ref SerializationData data) { }
    }
}

namespace Sirenix.Utilities
{
    public static class UnityExtensions
    {
        // True for null and for destroyed Unity objects.
        public static bool SafeIsUnityNull(this object obj)
        {
            return obj == null || (obj is UnityEngine.Object o && !o);
        }
    }
}
