// Stand-in for UnityEngine coroutines and yield instructions (Unity is not available here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    // A running coroutine: a stack of nested enumerators and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour _owner;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private object _wait;
        internal bool Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _stack.Push(routine);
        }

        internal void Stop()
        {
            Done = true;
            _owner._coroutines.Remove(this);
        }

        // Resumes the coroutine when what it waits for is over; endOfFrame selects the WaitForEndOfFrame phase.
        internal void Tick(bool endOfFrame)
        {
            if (Done)
            {
                return;
            }
            if (endOfFrame != (_wait is WaitForEndOfFrame))
            {
                return;
            }
            switch (_wait)
            {
                case WaitForSeconds w when Time.time < w.Until:
                    return;
                case Coroutine c when !c.Done:
                    return;
                case AsyncOperation op when !op.isDone:
                    return;
            }
            Advance();
        }

        internal void Advance()
        {
            _wait = null;
            while (!Done && _stack.Count > 0)
            {
                IEnumerator top = _stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (Done)
                {
                    return;
                }
                if (!more)
                {
                    _stack.Pop();
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                if (cur is WaitForSeconds w)
                {
                    w.Until = Time.time + w.Seconds;
                }
                _wait = cur;
                return;
            }
            if (_stack.Count == 0)
            {
                Stop();
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        internal float Until;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }

        /// <summary>
        /// A handler added after Finish is never called here. In Unity, a handler added to an
        /// operation that has already completed is called at once.
        /// </summary>
        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            isDone = true;
            progress = 1f;
            completed?.Invoke(this);
        }
    }
}
