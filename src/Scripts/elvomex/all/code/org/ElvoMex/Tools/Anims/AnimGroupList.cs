/*
 * Keyed grouping for AxAnim components. Init maps each key to its AnimGroupedItem entries from the
 * serialized list, and Play, Stop and Reset act on all entries of one key. Init must run first.
 * StopAll uses the serialized list and does not need Init.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    [Serializable]
    public class AnimGroupList<T>
    {
        [SerializeField] private List<AnimGroupedItem<T>> _anims;

        private Dictionary<T, List<AnimGroupedItem<T>>> _animsDict = new();

        /// <summary>
        /// An unknown key returns an empty list, so Play on a key with no entries does nothing.
        /// </summary>
        public List<AnimGroupedItem<T>> this[T key]
        {
            get
            {
                _animsDict.TryGetValue(key, out var animsByType);
                if (animsByType == null)
                    _animsDict[key] = new List<AnimGroupedItem<T>>();
                return animsByType ?? new List<AnimGroupedItem<T>>();
            }
        }
        
        /// <summary>
        /// Entries that share a key are grouped together: two entries with key A are both played by
        /// Play(A), in list order.
        /// </summary>
        public void Init()
        {
            _animsDict = new Dictionary<T, List<AnimGroupedItem<T>>>();
            _anims.ForEach(anim =>
            {
                if (!_animsDict.ContainsKey(anim.Type))
                    _animsDict.Add(anim.Type, new List<AnimGroupedItem<T>>());

                _animsDict[anim.Type].Add(anim);
            });
        }

        public void Play(T type)
        {
            foreach (var anim in this[type])
            {
                anim.Play();
            }
        }

        public void Stop(T type)
        {
            foreach (var anim in this[type])
            {
                anim.Stop();
            }
        }

        public void StopAll()
        {
            _anims.ForEach(a => a.Stop());
        }

        public void Reset(T type)
        {
            foreach (var anim in this[type])
            {
                anim.ResetThis();
            }
        }
    }

    /// <summary>
    /// Pairs a key with an AxAnim in the Inspector and satisfies IAxAnim by forwarding each call to
    /// that AxAnim.
    /// </summary>
    [Serializable]
    public class AnimGroupedItem<T> : IAxAnim
    {
        [SerializeField] private T _type;
        [SerializeField] private AxAnim _anim;
        
        public T Type => _type;

        public void Play()
        {
            _anim.Play();
        }

        public void Stop()
        {
            _anim.Stop();
        }

        public void ResetThis()
        {
             _anim.ResetThis();
        }

    }
}
