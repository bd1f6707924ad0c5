/*
 * Base class for pooled linked list items: it keeps data and link state as plain properties and
 * leaves SetData and EqualsItem to subclasses.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public abstract class ASimplePoolableLinkedItem<T> : MonoBehaviourTool, IPoolableLinkedItem<T>
    {
        private IMoveableModule _moveable;

        public IMoveableModule Moveable
        {
            // On the first read with nothing assigned, this looks up the first IMoveableModule on
            // this object and caches it; a value set earlier takes priority over the lookup.
            get => _moveable ?? (_moveable = GetComponent<IMoveableModule>());
            set => _moveable = value;
        }

        public T Data { get; set; }
        public bool Linked { get; set; }

        public GameObject GameObject => gameObject;

        public abstract void SetData(T data, int index);

        public abstract bool EqualsItem(T data);
    }
}
