using System;
using System.Collections.Generic;

namespace org.ElvoMex.Core.Path
{
    // A chainable timeline stepped by its owner. Waits and tweens take time and hand the rest of the frame to the
    // next step; an action step ends the frame (N actions in a row run in N frames), its unused time is kept.
    public class CPath
    {
        private readonly List<Func<float, float>> _steps = new();
        private readonly List<Action> _resets = new();
        private int _index;
        private int _version;
        private float _carry;
        private bool _endFrame;
        private bool _stopped;

        public CPath(bool loop = false)
        {
            Loop = loop;
        }

        public bool Loop { get; set; }

        public bool IsPlaying => !_stopped && _index < _steps.Count;

        public static CPath Create() => new CPath();

        public static CPath CreateLoop() => new CPath(true);

        // A step gets the time left in this frame and returns the time it did not use, or -1 while it runs.
        private CPath Add(Func<float, float> step, Action reset = null)
        {
            _steps.Add(step);
            if (reset != null)
            {
                _resets.Add(reset);
            }

            return this;
        }

        public CPath Wait(float time)
        {
            var elapsed = 0f;
            return Add(dt =>
            {
                elapsed += dt;
                // Overshoot is passed on: with time 1 and frames of 0.6, the second call returns
                // 0.2 to the next step. A negative time counts as 0, so the first call hands on
                // all of dt.
                return elapsed >= time ? elapsed - Math.Max(time, 0) : -1;
            }, () => elapsed = 0);
        }

        public CPath Action(Action action)
        {
            return Add(dt =>
            {
                // This flag makes DoUpdate end the frame after this step. The dt returned here is
                // kept as carry for the next frame.
                _endFrame = true;
                action?.Invoke();
                return dt;
            });
        }

        // Runs the action and ends the path there (a loop goes on when loop is set).
        public CPath Stop(Action action, bool loop)
        {
            return Add(dt =>
            {
                action?.Invoke();
                Loop = loop;
                // Unlike Action, this step does not end the frame. With loop set, the following
                // steps run on in the same frame.
                _stopped = !loop;
                return dt;
            });
        }

        public CPath Tween(float time, float from, float to, Func<float, float> easing, Action<float> onValue,
            Action onStart = null, Action onEnd = null)
        {
            // -1 means not started yet, so onStart fires once per run and again after a loop
            // reset.
            var elapsed = -1f;
            return Add(dt =>
            {
                if (elapsed < 0)
                {
                    elapsed = 0;
                    onStart?.Invoke();
                }

                elapsed += dt;
                // A zero or negative time gives the end value and finishes in a single call.
                var rate = time <= 0 ? 1 : Math.Min(1, elapsed / time);
                onValue?.Invoke(from + (to - from) * easing(rate));
                if (rate < 1)
                {
                    return -1;
                }

                onEnd?.Invoke();
                return elapsed - Math.Max(time, 0);
            }, () => elapsed = -1);
        }

        public void StopPath()
        {
            _stopped = true;
        }

        public void Clear()
        {
            _steps.Clear();
            _resets.Clear();
            _index = 0;
            _stopped = false;
            _version++;
        }

        public void DoUpdate(float deltaTime)
        {
            var time = deltaTime + _carry;
            _carry = 0;
            while (!_stopped && _index < _steps.Count)
            {
                var version = _version;
                _endFrame = false;
                var rest = _steps[_index](time);
                // If a step called Clear, the index was reset to 0. Returning here keeps the first
                // new step from being skipped.
                if (rest < 0 || version != _version)
                {
                    return;
                }

                _index++;
                if (_index >= _steps.Count && Loop)
                {
                    _index = 0;
                    _resets.ForEach(r => r());
                    // Wrapping round ends the frame. The carry is capped at one frame's delta: a
                    // rest of 0.5 with deltaTime 0.1 keeps 0.1.
                    _carry = Math.Min(rest, deltaTime);
                    return;
                }

                if (_endFrame)
                {
                    _carry = Math.Min(rest, deltaTime);
                    return;
                }

                time = rest;
            }
        }
    }
}
