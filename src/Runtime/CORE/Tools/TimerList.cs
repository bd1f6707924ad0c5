/*
 * Timers advance only when the owner calls DoUpdate with its deltaTime. Each counts its Left down
 * and fires once it reaches zero or below. Fired one-shots are dropped unless the list was built
 * with keepFired; in that case Reset can re-arm them.
 */
using System;
using System.Collections.Generic;

namespace org.ElvoMex.Core
{
    // Loops and one-shots stepped by their owner. A loop first runs DelayAfter + TimeInterval after it is armed
    // (at once when that is not positive), then every TimeInterval.
    internal class TimerList
    {
        private class Timer
        {
            public Action Action;
            public float First;
            public float Interval;
            public bool Once;
            public float Left;
            public bool Done;
        }

        private readonly List<Timer> _timers = new();
        private readonly bool _keepFired;

        public TimerList(bool keepFired = false)
        {
            _keepFired = keepFired;
        }

        public void AddLoop(Action action, float interval, float delayAfter)
        {
            // Example: interval 2 and delayAfter -5 give max(0, -3) = 0, so the loop fires on the
            // next DoUpdate.
            var first = Math.Max(0, delayAfter + interval);
            _timers.Add(new Timer { Action = action, First = first, Left = first, Interval = interval });
        }

        public void AddOne(Action action, float delay)
        {
            _timers.Add(new Timer { Action = action, First = delay, Left = delay, Once = true });
        }

        public void Reset()
        {
            _timers.ForEach(t =>
            {
                t.Left = t.First;
                t.Done = false;
            });
        }

        public void DoUpdate(float deltaTime)
        {
            // Iterates a copy because fired one-shots are removed and actions may add timers. A
            // timer added during an action waits for the next call.
            foreach (var t in _timers.ToArray())
            {
                if (t.Done || (t.Left -= deltaTime) > 0)
                {
                    continue;
                }

                t.Done = t.Once;
                // Carries the overshoot into the next period: Left -0.3 with interval 1 becomes
                // 0.7. A deltaTime spanning several periods still fires the timer once per call,
                // and the clamp to 0 makes it fire again on the next update.
                t.Left += Math.Max(t.Interval, 0);
                if (t.Left < 0)
                {
                    t.Left = 0;
                }

                // Done and removal happen before the action runs. A throwing action therefore
                // leaves its timer already fired, and the exception skips the rest of this call's
                // timers.
                if (t.Once && !_keepFired)
                {
                    _timers.Remove(t);
                }

                t.Action?.Invoke();
            }
        }
    }
}
