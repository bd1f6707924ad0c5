/*
 * Declares a contract that exposes a settable DynamicModel and FSM pair.
 */
namespace org.ElvoMex.Core
{
    using FiniteStateMachine;
    using Model;

    public interface IBinderScope
    {
        DynamicModel Model { get; set; }
        FSM Fsm { get; set; }
    }
}
