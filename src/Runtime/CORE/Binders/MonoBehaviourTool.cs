/*
 * Layers per-frame behaviour over Unity's MonoBehaviour. Each frame, MonoBehaviourTool runs its
 * update actions, then MonoBehaviourPathEx steps its timers, then MonoBehaviourPath steps the main
 * path and the extra paths. The extra paths are dropped once they stop and don't loop. Awake,
 * Start, OnEnable, OnDisable and OnDestroy each run the actions registered for them, in order of
 * registration. Model falls back to the settings model when none is set.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace org.ElvoMex.Core
{
    // A component that steps its Path and the extra paths made by CreateNewPath once a frame.
    public class MonoBehaviourPath : MonoBehaviour
    {
        /// <summary>
        /// Extra paths are kept here only until they finish, while the main Path is never removed.
        /// </summary>
        private readonly List<CPath> _paths = new();

        public CPath Path { get; set; }

        // Every extra path plays; playState only keeps the callers' shape.
        public CPath CreateNewPath(bool playState = true)
        {
            var path = new CPath();
            _paths.Add(path);
            return path;
        }

        protected virtual void Update()
        {
            var dt = Time.deltaTime;
            Path?.DoUpdate(dt);
            // The loop runs over a copy, so removing finished paths inside it does not disturb the
            // enumeration, and paths created during a step are first stepped on the next frame.
            foreach (var path in _paths.ToArray())
            {
                path.DoUpdate(dt);
                // A looping path stays listed even when it is not playing.
                if (!path.IsPlaying && !path.Loop)
                {
                    _paths.Remove(path);
                }
            }
        }
    }

    // Adds loops and one-shots, stepped before the paths.
    public class MonoBehaviourPathEx : MonoBehaviourPath
    {
        private readonly TimerList _timers = new();

        public void AddLoop(Action action, float TimeInterval, float DelayAfter = 0) =>
            _timers.AddLoop(action, TimeInterval, DelayAfter);

        public void AddOne(Action action, float delay = 0) => _timers.AddOne(action, delay);

        protected override void Update()
        {
            // Timers are stepped before the base update, so a timer that starts a path sees it
            // stepped in the same frame.
            _timers.DoUpdate(Time.deltaTime);
            base.Update();
        }
    }

    // A component whose lifecycle is registered in its constructor (AddAwake, AddStart ...).
    public abstract class MonoBehaviourTool : MonoBehaviourPathEx
    {
        private readonly List<Action> _awake = new();
        private readonly List<Action> _start = new();
        private readonly List<Action> _enable = new();
        private readonly List<Action> _disable = new();
        private readonly List<Action> _update = new();
        private readonly List<Action> _destroy = new();
        private DynamicModel _model;

        public virtual DynamicModel Model
        {
            // An explicitly set model wins; setting null goes back to Settings.Model.
            get => _model ?? Settings.Model;
            set => _model = value;
        }

        protected DynamicModel GlobalModel => Settings.GlobalModel;
        protected virtual FSM Fsm => Settings.Fsm;

        public void AddAwake(params Action[] actions) => _awake.AddRange(actions);
        public void AddStart(params Action[] actions) => _start.AddRange(actions);
        public void AddEnable(params Action[] actions) => _enable.AddRange(actions);
        public void AddDisable(params Action[] actions) => _disable.AddRange(actions);
        public void AddUpdate(params Action[] actions) => _update.AddRange(actions);
        public void AddDestroy(params Action[] actions) => _destroy.AddRange(actions);

        protected virtual void Awake() => Run(_awake);
        protected virtual void Start() => Run(_start);
        protected virtual void OnEnable() => Run(_enable);
        protected virtual void OnDisable() => Run(_disable);
        protected virtual void OnDestroy() => Run(_destroy);

        protected override void Update()
        {
            // Update actions run first, before the timers and paths of the base classes.
            Run(_update);
            base.Update();
        }

        private static void Run(List<Action> actions)
        {
            // The copy lets an action register further actions while the list runs; those new
            // actions first run on the next call.
            foreach (var action in actions.ToArray())
            {
                action();
            }
        }
    }
}
