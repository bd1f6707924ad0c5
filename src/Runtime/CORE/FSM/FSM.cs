/*
 * Runs one active state at a time, out of states registered by name. Change exits the current
 * state and then enters the new one. Invoke passes events, and DoUpdate passes time, only to the
 * current state, so the other states' timers and handlers are idle. Add sets the state's Parent
 * and initializes it before storing it.
 */
using System.Collections.Generic;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core.FiniteStateMachine
{
    public class FSM : IUpdatable, IEventInvoke
    {
        private readonly Dictionary<string, IState> _states = new();
        private IState _current;

        public string Name { get; set; }
        public string CurrentStateName => _current?.StateName;

        public void Add(IState state, string name = null)
        {
            state.Parent = this;
            state.__Initialize();
            // An empty or null name uses the state's StateName, and a repeated name replaces the
            // earlier state.
            _states[string.IsNullOrEmpty(name) ? state.StateName : name] = state;
        }

        public bool ContainsState(string name) => name != null && _states.ContainsKey(name);

        public void Start(string name) => Change(name);

        public void Change(string name)
        {
            // An unknown name is logged, and the current state stays, without exit or enter.
            if (!ContainsState(name))
            {
                Log.Error($"FSM {Name}: no state {name}");
                return;
            }

            // Changing to the state that is already current still runs its exit and then its enter
            // again.
            _current?.__ExitState();
            _current = _states[name];
            _current.__EnterState();
        }

        /// <summary>
        /// Before Start, with no current state, events and updates are ignored.
        /// </summary>
        public void Invoke(string eventName, params object[] args) => _current?.__Invoke(eventName, args);

        public void DoUpdate(float deltaTime) => _current?.__UpdateState(deltaTime);
    }
}
