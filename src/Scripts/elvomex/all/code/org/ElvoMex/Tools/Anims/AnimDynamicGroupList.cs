/*
 * Groups dynamic animations by a key. The serialized list holds pairs of a key and an
 * AxAnimDynamic. Init builds a dictionary from each key to all items with that key, and Play,
 * SetValue, Stop and Reset forward to every item for the given key. Init must run before the keyed
 * calls because the dictionary starts empty. StopAll reads the serialized list directly and works
 * without Init.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Tools.Anims.DynamicAnim;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    [Serializable]
    public class AnimDynamicGroupList<T>
    {
        [SerializeField] private List<AnimGroupedItemDynamic<T>> _anims;

        private Dictionary<T, List<AnimGroupedItemDynamic<T>>> _animsDict = new();

        /// <summary>
        /// A key with no entries yields an empty list, so keyed calls on unknown keys do nothing.
        /// </summary>
        public List<AnimGroupedItemDynamic<T>> this[T key]
        {
            get
            {
                _animsDict.TryGetValue(key, out var animsByType);
                if (animsByType == null)
                    _animsDict[key] = new List<AnimGroupedItemDynamic<T>>();
                return animsByType ?? new List<AnimGroupedItemDynamic<T>>();
            }
        }
        
        /// <summary>
        /// Rebuilding discards any previous map. Items sharing a key collect into one list and keep
        /// their Inspector order within it.
        /// </summary>
        public void Init()
        {
            _animsDict = new Dictionary<T, List<AnimGroupedItemDynamic<T>>>();
            _anims.ForEach(anim =>
            {
                if (!_animsDict.ContainsKey(anim.Type))
                    _animsDict.Add(anim.Type, new List<AnimGroupedItemDynamic<T>>());

                _animsDict[anim.Type].Add(anim);
            });
        }

        /// <summary>
        /// Time and delay are passed unchanged to each item, so all items for a key start together.
        /// </summary>
        public void Play(T type, float time, float delay)
        {
            foreach (var anim in this[type])
            {
                anim.Play(time, delay);
            }
        }

        public void SetValue(T type, float value)
        {
            foreach (var anim in this[type])
            {
                anim.SetValue(value);
            }
        }

        public void Stop(T type, float time, float delay)
        {
            foreach (var anim in this[type])
            {
                anim.Stop(time, delay);
            }
        }
        
        /// <summary>
        /// Stops every item, whatever its key.
        /// </summary>
        public void StopAll(float time, float delay)
        {
            foreach (var anim in _anims)
            {
                anim.Stop(time, delay);
            }
        }

        public void Reset(T type)
        {
            foreach (var anim in this[type])
            {
                anim.Reset();
            }
        }
    }

    /// <summary>
    /// Serialized pair that binds a key to an AxAnimDynamic component; each member forwards its
    /// call to that component.
    /// </summary>
    [Serializable]
    public class AnimGroupedItemDynamic<T> : IAnimDynamic
    {
        [SerializeField] private T _type;
        [SerializeField] private AxAnimDynamic _anim;
        
        public T Type => _type;

        public void Play(float time, float delay)
        {
            _anim.Play(time, delay);
        }

        public void SetValue(float value)
        {
            _anim.SetValue(value);
        }

        public void Stop(float time, float delay)
        {
           _anim.Stop(time, delay);
        }

        public void Reset()
        {
            _anim.Reset();
        }
    }
}
