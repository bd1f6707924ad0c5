/*
 * Adds event binding to the lifecycle component. BindOnStart runs before the base Start actions.
 * Each AutoBind records the event manager, name and handler before binding, so UnBindAll on
 * destroy removes exactly those bindings. The Scope picks whether Model means the global model or
 * the component's own, and an FSM can be set through the IBinderScope interface in place of the
 * settings one.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.DEvent;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core
{
    // A component bound to model events: BindOnStart runs at Start, AutoBind handlers are unbound on destroy.
    public abstract class Binder : MonoBehaviourTool, IBinderScope
    {
        private readonly List<(EventManager Events, string Name, Delegate Handler)> _bound = new();
        private FSM _fsm;

        public Scope Scope { get; set; } = Scope.Model;

        public override DynamicModel Model
        {
            // With Global scope the setter still stores a model, but the getter ignores it and
            // reads the global model.
            get => Scope == Scope.Global ? Settings.GlobalModel : base.Model;
            set => base.Model = value;
        }

        /// <summary>
        /// An FSM set through IBinderScope wins, otherwise the base one from settings is used.
        /// </summary>
        protected override FSM Fsm => _fsm ?? base.Fsm;

        FSM IBinderScope.Fsm
        {
            get => Fsm;
            set => _fsm = value;
        }

        protected override void Start()
        {
            // Binding first lets start actions registered with AddStart rely on the handlers
            // already being in place.
            BindOnStart();
            base.Start();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Base destroy actions run while the handlers are still bound.
            UnBindAll();
        }

        protected virtual void BindOnStart()
        {
        }

        /// <summary>
        /// Bound returns the manager it recorded, so the binding and its later unbinding always use
        /// the same manager, even if Model or Scope changes in between.
        /// </summary>
        public void AutoBind(string name, Action a) => Bound(name, a).Bind(name, a);
        public void AutoBind<T>(string name, Action<T> a) => Bound(name, a).Bind(name, a);
        public void AutoBind<T1, T2>(string name, Action<T1, T2> a) => Bound(name, a).Bind(name, a);
        public void AutoBind<T1, T2, T3>(string name, Action<T1, T2, T3> a) => Bound(name, a).Bind(name, a);
        public void AutoBind<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> a) => Bound(name, a).Bind(name, a);

        public void AutoBind<T1, T2, T3, T4, T5>(string name, Action<T1, T2, T3, T4, T5> a) =>
            Bound(name, a).Bind(name, a);

        public void UnBindAll()
        {
            // UnBind removes one matching entry per call, so a handler bound twice by AutoBind is
            // removed twice here.
            _bound.ForEach(b => b.Events.UnBind(b.Name, b.Handler));
            _bound.Clear();
        }

        private EventManager Bound(string name, Delegate handler)
        {
            var events = Model.EventManager;
            _bound.Add((events, name, handler));
            return events;
        }
    }
}
