using System;

namespace org.ElvoMex.Core
{
    // Loops for a plain object that its owner steps with DoUpdate.
    public class SimpleBehaviourTool
    {
        private readonly TimerList _timers = new();

        public void AddLoop(Action action, float TimeInterval, float DelayAfter = 0) =>
            _timers.AddLoop(action, TimeInterval, DelayAfter);

        public virtual void DoUpdate(float deltaTime) => _timers.DoUpdate(deltaTime);
    }
}
