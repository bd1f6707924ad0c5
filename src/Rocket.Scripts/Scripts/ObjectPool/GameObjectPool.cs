/*
 * Wraps the UniRx object pool for Unity components: the pool holds a prefab and a parent, set by
 * the constructor or by Init, and builds each new instance by instantiating that prefab under that
 * parent.
 */
using System;
using UniRx.Toolkit;
using UnityEngine;

namespace RocketFootball.ObjectPool
{
    public class GameObjectPool<T> : UniRx.Toolkit.ObjectPool<T> where T : Component
    {
        protected Transform _parent;
        protected T _prefab;
        
        public GameObjectPool()
        {
            
        }
        
        public GameObjectPool(T prefab, Transform parent) : this()
        {
            Init(prefab, parent);
        }
        
        public void Init(T prefab, Transform parent)
        {
            _parent = parent;
            _prefab = prefab;
        }
        
        protected override T CreateInstance()
        {
            // Yields null instead of instantiating while no prefab has been set.
            if (_prefab == null)
            {
                return null;
            }
            return UnityEngine.Object.Instantiate(_prefab, _parent);
        }

        protected override void OnBeforeReturn(T instance)
        {
            // Items that implement IDisposable are disposed on each return, before the base return
            // handling runs.
            if (instance is IDisposable) (instance as IDisposable).Dispose();
            base.OnBeforeReturn(instance);
        }
    }
}
