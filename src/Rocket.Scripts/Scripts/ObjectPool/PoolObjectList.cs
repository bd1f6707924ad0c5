/*
 * Keeps one GameObjectPool per key, created the first time a key is rented or preloaded, with its
 * prefab taken from the supplied getter and the shared parent transform. Rent hands out an
 * instance and re-parents it, Preload fills pools in the background, and Return gives an item back
 * to its key's pool. An item must be returned under the key it was rented with, because each key
 * has its own pool.
 */
using System;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

namespace RocketFootball.ObjectPool
{
    public class PoolObjectList<TKey, TPoolable> where TPoolable : Component
    {
        private readonly Dictionary<TKey, GameObjectPool<TPoolable>> _pools;
        private readonly Func<TKey, TPoolable> _prefabGetter;
        private readonly Transform _parent;

        /// <summary>
        /// prefabGetter is called once per key, when that key's pool is first created, and not
        /// again for that key.
        /// </summary>
        public PoolObjectList(Transform parent, Func<TKey, TPoolable> prefabGetter)
        {
            _pools = new Dictionary<TKey, GameObjectPool<TPoolable>>();
            _parent = parent;
            _prefabGetter = prefabGetter;
        }

        public TPoolable Rent(TKey key)
        {
            if (!_pools.TryGetValue(key, out GameObjectPool<TPoolable> pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }
            var result = pool?.Rent();
            // Re-parents under the shared parent because an earlier rent through the other
            // overload may have moved this instance elsewhere; Unity's bool check also skips a
            // null or destroyed result.
            if (result && _parent)
            {
                result.transform.SetParent(_parent);
            }
            return result;
        }

        public TPoolable Rent(TKey key, Transform needParent)
        {
            if (!_pools.TryGetValue(key, out GameObjectPool<TPoolable> pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }
            var result = pool?.Rent();
            if (result && needParent)
            {
                result.transform.SetParent(needParent);
            }
            return result;
        }

        public void Preload(TKey key, int preloadCount, int maxPerFrame)
        {
            if (!_pools.TryGetValue(key, out GameObjectPool<TPoolable> pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }
            // Subscribe with no handlers only starts the preload, so the call returns at once and
            // instances are created at most maxPerFrame per frame.
            pool.PreloadAsync(preloadCount, maxPerFrame).Subscribe();
        }
        
        public void Preload(TKey[] keys, int preloadCount, int maxPerFrame)
        {
            foreach (var key in keys)
            {
                if (!_pools.TryGetValue(key, out GameObjectPool<TPoolable> pool))
                {
                    pool = _pools[key] = new GameObjectPool<TPoolable>();
                    pool.Init(_prefabGetter(key), _parent);
                }
                pool.PreloadAsync(preloadCount, maxPerFrame).Subscribe();
            }
        }

        public void Return(TKey key, TPoolable item)
        {
            // A key that was never rented or preloaded has no pool, so the item is ignored and
            // left as it is.
            if (_pools.TryGetValue(key, out GameObjectPool<TPoolable> pool))
            {
                pool.Return(item);
            }
        }
    }
}
