/*
 * ScriptableObject asset that holds a list serialized from the inspector; Data returns that list
 * itself, so callers can modify it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public class SoDataList<T> : ScriptableObject
    {
        [SerializeField]
        private List<T> _data;

        public List<T> Data => _data;
    }
}
