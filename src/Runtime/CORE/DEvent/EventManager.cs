/*
 * Keeps, per event name, a list of handlers, each stored with the delegate given and a wrapper
 * that takes the raw argument array. Invoke calls the wrappers in binding order. Each wrapper
 * converts the arguments by position with Arg and Convert, so a handler may take fewer or
 * differently typed arguments than the event sends. UnBind finds an entry by the original
 * delegate.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core.DEvent
{
    // String-keyed event bus. A handler takes the first arguments of an event (missing ones are default).
    public class EventManager : IEventInvoke
    {
        /// <summary>
        /// Key is the delegate as given, used only to match on UnBind, and Call is the wrapper that
        /// unpacks the arguments.
        /// </summary>
        private readonly Dictionary<string, List<(Delegate Key, Action<object[]> Call)>> _events = new();

        public void Bind(string name, Action a) => Add(name, a, _ => a());
        public void Bind<T>(string name, Action<T> a) => Add(name, a, p => a(Arg<T>(p, 0)));
        public void Bind<T1, T2>(string name, Action<T1, T2> a) => Add(name, a, p => a(Arg<T1>(p, 0), Arg<T2>(p, 1)));

        public void Bind<T1, T2, T3>(string name, Action<T1, T2, T3> a) =>
            Add(name, a, p => a(Arg<T1>(p, 0), Arg<T2>(p, 1), Arg<T3>(p, 2)));

        public void Bind<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> a) =>
            Add(name, a, p => a(Arg<T1>(p, 0), Arg<T2>(p, 1), Arg<T3>(p, 2), Arg<T4>(p, 3)));

        public void Bind<T1, T2, T3, T4, T5>(string name, Action<T1, T2, T3, T4, T5> a) =>
            Add(name, a, p => a(Arg<T1>(p, 0), Arg<T2>(p, 1), Arg<T3>(p, 2), Arg<T4>(p, 3), Arg<T5>(p, 4)));

        public void UnBind(string name, Action a) => UnBind(name, (Delegate)a);
        public void UnBind<T>(string name, Action<T> a) => UnBind(name, (Delegate)a);
        public void UnBind<T1, T2>(string name, Action<T1, T2> a) => UnBind(name, (Delegate)a);

        public void UnBind(string name, Delegate a)
        {
            if (_events.TryGetValue(name, out var list))
            {
                // Delegate equality needs the same method and target, so a separately made lambda
                // does not match. Only the first match is removed.
                var i = list.FindIndex(e => Equals(e.Key, a));
                if (i >= 0)
                {
                    list.RemoveAt(i);
                }
            }
        }

        public void Invoke(string name, params object[] args)
        {
            // A null name or a name that was never bound does nothing.
            if (name != null && _events.TryGetValue(name, out var list))
            {
                // Handlers run from a copy, so one may bind or unbind during the call; the change
                // counts from the next Invoke.
                foreach (var e in list.ToArray())
                {
                    e.Call(args);
                }
            }
        }

        private void Add(string name, Delegate key, Action<object[]> call)
        {
            if (!_events.TryGetValue(name, out var list))
            {
                _events[name] = list = new List<(Delegate, Action<object[]>)>();
            }

            list.Add((key, call));
        }

        public static T Arg<T>(object[] args, int i)
        {
            // Arguments that are missing become default: an Action<int, string> invoked with the
            // single argument "5" gets 5 and null.
            return args == null || i >= args.Length ? default : Convert<T>(args[i]);
        }

        public static T Convert<T>(object value)
        {
            if (value is T t)
            {
                return t;
            }

            if (value == null)
            {
                return default;
            }

            // A Nullable<T> target converts to its underlying type. An enum is built from its
            // numeric value, and anything else goes through Convert.ChangeType, which throws on
            // values it can't convert, such as "abc" to int.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.ToObject(type, value) : System.Convert.ChangeType(value, type));
        }
    }
}
