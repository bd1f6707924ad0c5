/*
 * Declares a disposable finite-state-machine state. It has hooks to initialize, enter, exit and
 * update per frame, invokes events by name with boxed arguments, and holds a settable parent FSM.
 */
namespace org.ElvoMex.Core.FiniteStateMachine
{
    using System;
    public interface IState : IDisposable
    {
        void __Invoke(string eventName, object[] args);
        void __InvokeDelayAsync(float delay, string eventName, object[] args);
        void __EnterState();
        void __ExitState();
        void __UpdateState(float deltaTime);
        void __Initialize();
        string StateName { get; }
        FSM Parent { get; set; }
    }
}
