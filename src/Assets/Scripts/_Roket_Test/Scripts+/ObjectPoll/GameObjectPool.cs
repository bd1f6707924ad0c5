/*
 * Pools instances of a Component prefab: new instances are instantiated under the stored parent,
 * and on return any IDisposable instance is disposed before the base pool takes it back.
 */
using UnityEngine;
using UniRx.Toolkit;

namespace RocketGame.ObjectPool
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
            // With no prefab set (default constructor without Init), creation yields null instead
            // of instantiating anything.
            return _prefab != null ? Object.Instantiate(_prefab, _parent) : null;
        }

        protected override void OnBeforeReturn(T instance)
        {
            if (instance is System.IDisposable disposable)
            {
                disposable.Dispose();
            }

            base.OnBeforeReturn(instance);
        }
    }
}
