/*
 * Keeps one GameObjectPool per key, created lazily the first time a key is rented or preloaded,
 * with the prefab supplied by the key-to-prefab callback and instances parented under the shared
 * parent. Rent hands out an instance and reparents it, Preload starts background instantiation,
 * and Return gives an instance back to its key's pool. Each item has to be returned with the same
 * key it was rented with, because the key alone selects the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using Object = UnityEngine.Object;

namespace RocketGame.ObjectPool
{
    public class PoolObjectList<TKey, TPoolable> where TPoolable : Component
    {
        private readonly Dictionary<TKey, GameObjectPool<TPoolable>> _pools;
        private readonly Func<TKey, TPoolable> _prefabGetter;
        private readonly Transform _parent;

        public PoolObjectList(Transform parent, Func<TKey, TPoolable> prefabGetter)
        {
            _pools = new Dictionary<TKey, GameObjectPool<TPoolable>>();
            _parent = parent;
            _prefabGetter = prefabGetter;
        }

        public TPoolable Rent(TKey key)
        {
            if (!_pools.TryGetValue(key, out var pool))
            {
                // The prefab callback runs once per key, only when that key's pool is first made.
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }

            var item = pool?.Rent() ?? default;
            // Unity's bool conversion skips null or destroyed items and a missing parent.
            if (item && _parent)
            {
                item.transform.SetParent(_parent);
            }

            return item;
        }

        public TPoolable Rent(TKey key, Transform needParent)
        {
            if (!_pools.TryGetValue(key, out var pool))
            {
                // The pool is still created with the shared parent; needParent only affects this
                // rented item.
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }

            var item = pool?.Rent() ?? default;
            if (item && needParent)
            {
                item.transform.SetParent(needParent);
            }

            return item;
        }

        public void Preload(TKey key, int preloadCount, int maxPerFrame)
        {
            if (!_pools.TryGetValue(key, out var pool))
            {
                pool = _pools[key] = new GameObjectPool<TPoolable>();
                pool.Init(_prefabGetter(key), _parent);
            }

            // Subscribe starts the preload and discards its completion, so this returns without
            // waiting for the preload to finish.
            pool.PreloadAsync(preloadCount, maxPerFrame).Subscribe();
        }

        public void Preload(TKey[] keys, int preloadCount, int maxPerFrame)
        {
            foreach (var key in keys)
            {
                if (!_pools.TryGetValue(key, out var pool))
                {
                    pool = _pools[key] = new GameObjectPool<TPoolable>();
                    pool.Init(_prefabGetter(key), _parent);
                }

                pool.PreloadAsync(preloadCount, maxPerFrame).Subscribe();
            }
        }

        public void Return(TKey key, TPoolable item)
        {
            // Items for a key that was never rented or preloaded are ignored, not destroyed.
            if (_pools.TryGetValue(key, out var pool))
            {
                pool.Return(item);
            }
        }
    }
}
