/*
 * ScriptableObject asset that holds an array serialized from the inspector and exposes that same
 * array read-only.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public class SoDataArray<T> : ScriptableObject
    {
        [SerializeField]
        private T[] _data;

        public T[] Data => _data;
    }
}
