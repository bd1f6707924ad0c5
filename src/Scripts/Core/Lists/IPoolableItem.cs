/*
 * Contracts for pooled list items, each with its GameObject and a data setter taking an index;
 * linked items also carry their data, a link flag and a movement module.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public interface IPoolableItem<in T>
    {
        GameObject GameObject { get; }

        void SetData(T data, int index);
    }

    public interface IPoolableLinkedItem<T> : IPoolableItem<T>
    {
        T Data { get; set; }
        bool Linked { get; set; }
        IMoveableModule Moveable { get; }

        bool EqualsItem(T data);
    }

    public interface IMoveableModule
    {
        void MoveTo(Vector3 pos, bool hard, int index);
    }
}
