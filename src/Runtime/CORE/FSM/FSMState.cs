/*
 * A base for FSM states. The FSM calls __EnterState, which resets the state's timers and runs the
 * enter actions, and __ExitState, which runs the exit actions. __UpdateState steps the timers and
 * delayed events, and __Invoke dispatches the FSM's events to the handlers bound here. Because the
 * FSM only forwards updates and events to its current state, timers, delays and handlers of this
 * state run only while it is current.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.DEvent;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core.FiniteStateMachine
{
    // A state of an FSM: enter/exit actions, timers re-armed on each enter, handlers of the FSM's events.
    public abstract class FSMState : IState
    {
        private readonly List<Action> _enter = new();
        private readonly List<Action> _exit = new();
        /// <summary>
        /// AddOne and AddLoop timers live here and are reset on every enter, so, for example, a
        /// 3-second AddOne fires 3 seconds after each entry.
        /// </summary>
        private readonly TimerList _timers = new(true);
        /// <summary>
        /// Delayed events are kept apart from the state timers, so entering the state again does
        /// not reset them.
        /// </summary>
        private readonly TimerList _delayed = new();
        private readonly EventManager _events = new();

        public virtual string StateName => GetType().Name;
        public FSM Parent { get; set; }
        protected virtual DynamicModel Model => Settings.Model;
        protected DynamicModel GlobalModel => Settings.GlobalModel;

        protected void AddEnter(Action action) => _enter.Add(action);
        protected void AddExit(Action action) => _exit.Add(action);
        protected void AddOne(Action action, float delay = 0) => _timers.AddOne(action, delay);

        /// <summary>
        /// The name argument is accepted but not passed on.
        /// </summary>
        protected void AddLoop(Action action, float TimeInterval, float DelayAfter = 0, string name = null) =>
            _timers.AddLoop(action, TimeInterval, DelayAfter);

        protected void Bind(string eventName, Action action) => _events.Bind(eventName, action);
        protected void Bind<T>(string eventName, Action<T> action) => _events.Bind(eventName, action);
        protected void Bind<T1, T2>(string eventName, Action<T1, T2> action) => _events.Bind(eventName, action);

        public void __Invoke(string eventName, object[] args) => _events.Invoke(eventName, args);

        /// <summary>
        /// When the delay ends, the event goes to the FSM's current state at that time, which may
        /// be another state. The delay only counts down while this state is current.
        /// </summary>
        public void __InvokeDelayAsync(float delay, string eventName, object[] args) =>
            _delayed.AddOne(() => Parent?.Invoke(eventName, args), delay);

        public void __EnterState()
        {
            // Timers are reset before the enter actions, so an enter action that changes state
            // leaves the timers of this state armed but no longer stepped.
            _timers.Reset();
            _enter.ForEach(a => a());
        }

        public void __ExitState() => _exit.ForEach(a => a());

        public void __UpdateState(float deltaTime)
        {
            _timers.DoUpdate(deltaTime);
            _delayed.DoUpdate(deltaTime);
        }

        public virtual void __Initialize()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
