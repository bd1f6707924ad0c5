/*
 * A contract for pooled objects: a used flag plus callbacks for when an object is reused and when
 * it is released.
 */
namespace org.ElvoMex.Core
{
    public interface IPoolable
    {
        bool IsUsed { get; }
        void Reused();
        void Released();
    }
}
