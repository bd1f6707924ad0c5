// Stand-in for UniRx: a facade that hands the work to System.Reactive; the main thread is EngineHost's frame loop (Unity is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Threading;
using UnityEngine;
using Rx = System.Reactive.Linq.Observable;
using Object = UnityEngine.Object;

namespace UniRx
{
    [Serializable]
    public struct Unit : IEquatable<Unit>
    {
        public static readonly Unit Default = new Unit();
        public bool Equals(Unit other) => true;
        public override bool Equals(object obj) => obj is Unit;
        public override int GetHashCode() => 0;
        public override string ToString() => "()";
    }

    /// <summary>
    /// Only a message is kept here. UniRx's WWWErrorException is built from the failed WWW request
    /// and also exposes its status code, response headers and raw error text.
    /// </summary>
    public class WWWErrorException : Exception
    {
        public WWWErrorException(string message) : base(message) { }
    }

    // Runs scheduled work inside EngineHost.Step; due times follow Time.time (scaled, like UniRx's MainThread scheduler).
    public sealed class MainThreadScheduler : LocalScheduler
    {
        public static readonly MainThreadScheduler Instance = new MainThreadScheduler();
        private static readonly DateTimeOffset _epoch = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);
        private readonly List<Item> _items = new List<Item>();
        private long _order;

        private sealed class Item : IDisposable
        {
            public float Due;
            public long Order;
            public Action Run;
            public bool Cancelled;
            public void Dispose() => Cancelled = true;
        }

        /// <summary>
        /// Now is Time.time counted from a fixed start, so Rx operators that read this scheduler's
        /// clock see scaled game time. UniRx's main-thread scheduler reports the wall clock
        /// instead.
        /// </summary>
        public override DateTimeOffset Now => _epoch + TimeSpan.FromSeconds(Time.time);

        public override IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
        {
            var item = new Item { Due = dueTime <= TimeSpan.Zero ? float.NegativeInfinity : Time.time + (float)dueTime.TotalSeconds };
            var inner = new System.Reactive.Disposables.SingleAssignmentDisposable();
            item.Run = () => inner.Disposable = action(this, state);
            lock (_items)
            {
                item.Order = _order++;
                _items.Add(item);
            }
            return new System.Reactive.Disposables.CompositeDisposable(item, inner);
        }

        internal void RunDue()
        {
            List<Item> due;
            lock (_items)
            {
                due = _items.FindAll(i => i.Due <= Time.time);
                _items.RemoveAll(i => i.Due <= Time.time);
            }
            due.Sort((a, b) => a.Due != b.Due ? a.Due.CompareTo(b.Due) : a.Order.CompareTo(b.Order));
            foreach (Item i in due)
            {
                if (!i.Cancelled)
                {
                    try
                    {
                        i.Run();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        internal void Clear()
        {
            lock (_items)
            {
                _items.Clear();
            }
        }
    }

    public static class Scheduler
    {
        public static IScheduler MainThread => MainThreadScheduler.Instance;
        public static IScheduler ThreadPool => ThreadPoolScheduler.Instance;
        public static IScheduler Immediate => ImmediateScheduler.Instance;
        public static IScheduler CurrentThread => CurrentThreadScheduler.Instance;
    }

    public static class MainThreadDispatcher
    {
        private static Host _host;

        private sealed class Host : MonoBehaviour { }

        public static void Post(Action<object> action, object state) => EngineHost.Post(() => action(state));

        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!_host)
            {
                var go = new GameObject("MainThreadDispatcher");
                Object.DontDestroyOnLoad(go);
                _host = go.AddComponent<Host>();
            }
            return _host.StartCoroutine(routine);
        }

    }

    public static class Disposable
    {
        public static readonly IDisposable Empty = System.Reactive.Disposables.Disposable.Empty;
        public static IDisposable Create(Action dispose) => System.Reactive.Disposables.Disposable.Create(dispose);
    }

    /// <summary>
    /// Only creation and Dispose exist here. UniRx's CompositeDisposable also has Add, Remove,
    /// Clear and Count, so it can gather other disposables.
    /// </summary>
    public sealed class CompositeDisposable : IDisposable
    {
        private readonly System.Reactive.Disposables.CompositeDisposable _inner = new System.Reactive.Disposables.CompositeDisposable();

        public CompositeDisposable() { }

        public void Dispose() => _inner.Dispose();
    }

    public sealed class Subject<T> : IObserver<T>, IObservable<T>, IDisposable
    {
        private readonly System.Reactive.Subjects.Subject<T> _inner = new System.Reactive.Subjects.Subject<T>();

        public void OnNext(T value) => _inner.OnNext(value);
        public void OnError(Exception error) => _inner.OnError(error);
        public void OnCompleted() => _inner.OnCompleted();
        public IDisposable Subscribe(IObserver<T> observer) => _inner.Subscribe(observer);
        public void Dispose() => _inner.Dispose();
    }

    public static class Observable
    {
        // ---- factories ----
        public static IObservable<T> Create<T>(Func<IObserver<T>, IDisposable> subscribe) => Rx.Create(subscribe);
        public static IObservable<T> Return<T>(T value) => Rx.Return(value, Scheduler.Immediate);
        public static IObservable<T> Throw<T>(Exception error) => Rx.Throw<T>(error, Scheduler.Immediate);
        public static IObservable<T> Start<T>(Func<T> function) => Rx.Start(function, Scheduler.ThreadPool);
        public static IObservable<T> Start<T>(Func<T> function, IScheduler scheduler) => Rx.Start(function, scheduler);
        public static IObservable<Unit> Start(Action action) => Rx.Start(() => { action(); return Unit.Default; }, Scheduler.ThreadPool);
        public static IObservable<long> Timer(TimeSpan dueTime) => Rx.Timer(dueTime, Scheduler.MainThread);
        public static IObservable<long> Timer(TimeSpan dueTime, TimeSpan period) => Rx.Timer(dueTime, period, Scheduler.MainThread);
        public static IObservable<long> Timer(TimeSpan dueTime, IScheduler scheduler) => Rx.Timer(dueTime, scheduler);
        public static IObservable<long> Interval(TimeSpan period) => Rx.Interval(period, Scheduler.MainThread);
        public static IObservable<long> Interval(TimeSpan period, IScheduler scheduler) => Rx.Interval(period, scheduler);

        // One value per frame (the frame count), from the main-thread queue.
        public static IObservable<long> EveryUpdate()
        {
            // Each value here is Time.frameCount, read when the posted tick runs. UniRx's
            // EveryUpdate counts up from 0 for each subscription.
            return Rx.Create<long>(observer => new EveryFrame(observer));
        }

        private sealed class EveryFrame : IDisposable
        {
            private readonly IObserver<long> _observer;
            private bool _disposed;

            public EveryFrame(IObserver<long> observer)
            {
                _observer = observer;
                EngineHost.Post(Tick);
            }

            private void Tick()
            {
                if (_disposed)
                {
                    return;
                }
                _observer.OnNext(Time.frameCount);
                EngineHost.Post(Tick);
            }

            public void Dispose() => _disposed = true;
        }

        // Runs the coroutine on the dispatcher object; disposing cancels it.
        public static IObservable<T> FromCoroutine<T>(Func<IObserver<T>, CancellationToken, IEnumerator> coroutine)
        {
            return Rx.Create<T>(observer =>
            {
                var cancel = new CancellationTokenSource();
                Coroutine running = null;
                EngineHost.Post(() =>
                {
                    if (!cancel.IsCancellationRequested)
                    {
                        running = MainThreadDispatcher.StartCoroutine(coroutine(observer, cancel.Token));
                    }
                });
                return System.Reactive.Disposables.Disposable.Create(() =>
                {
                    cancel.Cancel();
                    if (running != null)
                    {
                        EngineHost.Post(() => running.Stop());
                    }
                });
            });
        }

        public static IObservable<Unit> FromCoroutine(Func<IEnumerator> coroutine)
        {
            return FromCoroutine<Unit>((observer, cancel) => Wrap(coroutine(), observer));
        }

        public static IObservable<Unit> FromCoroutine(Func<CancellationToken, IEnumerator> coroutine)
        {
            return FromCoroutine<Unit>((observer, cancel) => Wrap(coroutine(cancel), observer));
        }

        private static IEnumerator Wrap(IEnumerator routine, IObserver<Unit> observer)
        {
            yield return routine;
            observer.OnNext(Unit.Default);
            observer.OnCompleted();
        }

        // ---- operators ----
        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, Func<T, TR> selector) => Rx.Select(source, selector);
        public static IObservable<TR> SelectMany<T, TR>(this IObservable<T> source, Func<T, IObservable<TR>> selector) => Rx.SelectMany(source, selector);
        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) => Rx.Where(source, predicate);
        public static IObservable<T> Take<T>(this IObservable<T> source, int count) => Rx.Take(source, count);
        /// <summary>
        /// An empty source just completes here. UniRx's First ends with an
        /// InvalidOperationException when the source completes without a value.
        /// </summary>
        public static IObservable<T> First<T>(this IObservable<T> source) => Rx.Take(source, 1);
        public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext) => Rx.Do(source, onNext);
        public static IObservable<T> TakeUntil<T, TOther>(this IObservable<T> source, IObservable<TOther> other) => Rx.TakeUntil(source, other);
        public static IObservable<T> Timeout<T>(this IObservable<T> source, TimeSpan dueTime) => Rx.Timeout(source, dueTime, Scheduler.MainThread);
        public static IObservable<T> Timeout<T>(this IObservable<T> source, TimeSpan dueTime, IScheduler scheduler) => Rx.Timeout(source, dueTime, scheduler);
        public static IObservable<T> ObserveOn<T>(this IObservable<T> source, IScheduler scheduler) => Rx.ObserveOn(source, scheduler);
        public static IObservable<T> SubscribeOn<T>(this IObservable<T> source, IScheduler scheduler) => Rx.SubscribeOn(source, scheduler);
        public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source) => Rx.ObserveOn(source, Scheduler.MainThread);

        // On an error of type TException: calls onError, then resubscribes after delay, at most retryCount times.
        public static IObservable<T> OnErrorRetry<T, TException>(this IObservable<T> source, Action<TException> onError, int retryCount, TimeSpan delay)
            where TException : Exception
        {
            return Rx.Defer(() =>
            {
                int attempts = 0;
                IObservable<T> self = null;
                self = Rx.Catch<T, TException>(source, ex =>
                {
                    onError(ex);
                    return ++attempts < retryCount
                        ? Rx.SelectMany(Rx.Timer(delay, Scheduler.MainThread), _ => self)
                        : Rx.Throw<T>(ex);
                });
                return self;
            });
        }

        // Polls the value once per frame on the main thread; completes when a Unity object source is destroyed.
        public static IObservable<TProperty> ObserveEveryValueChanged<TSource, TProperty>(this TSource source, Func<TSource, TProperty> propertySelector)
            where TSource : class
        {
            // The first value arrives when the first posted tick runs, not during Subscribe. UniRx
            // pushes the current value at once when subscribed.
            return Rx.Create<TProperty>(observer =>
            {
                bool first = true;
                TProperty last = default;
                return EveryUpdate().Subscribe(new System.Reactive.AnonymousObserver<long>(_ =>
                {
                    if (source is Object uo && !uo)
                    {
                        observer.OnCompleted();
                        return;
                    }
                    TProperty v = propertySelector(source);
                    if (first || !EqualityComparer<TProperty>.Default.Equals(v, last))
                    {
                        first = false;
                        last = v;
                        observer.OnNext(v);
                    }
                }));
            });
        }
    }

    // Subscribe overloads; each takes one unused optional argument, so that where System.ObservableExtensions is
    // in scope too (System.Reactive under the facade) the call binds to that identical method without ambiguity.
    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, bool _ = false) =>
            System.ObservableExtensions.Subscribe(source);
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, bool _ = false) =>
            System.ObservableExtensions.Subscribe(source, onNext);
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError, bool _ = false) =>
            System.ObservableExtensions.Subscribe(source, onNext, onError);
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action onCompleted, bool _ = false) =>
            System.ObservableExtensions.Subscribe(source, onNext, onCompleted);
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError, Action onCompleted, bool _ = false) =>
            System.ObservableExtensions.Subscribe(source, onNext, onError, onCompleted);
    }

    public static class DisposableExtensions
    {
        // Disposed when the object is destroyed.
        public static T AddTo<T>(this T disposable, Component component) where T : IDisposable => AddTo(disposable, component.gameObject);

        public static T AddTo<T>(this T disposable, GameObject gameObject) where T : IDisposable
        {
            if (!gameObject)
            {
                disposable.Dispose();
                return disposable;
            }
            Triggers.ObservableDestroyTrigger trigger = gameObject.GetComponent<Triggers.ObservableDestroyTrigger>()
                ?? gameObject.AddComponent<Triggers.ObservableDestroyTrigger>();
            trigger.Disposables.Add(disposable);
            return disposable;
        }
    }
}

namespace UniRx.Triggers
{
    public class ObservableDestroyTrigger : MonoBehaviour
    {
        internal readonly System.Reactive.Disposables.CompositeDisposable Disposables = new System.Reactive.Disposables.CompositeDisposable();

        private void OnDestroy()
        {
            Disposables.Dispose();
        }
    }
}

namespace UniRx.Toolkit
{
    // Keeps returned instances inactive and hands them out again before creating new ones.
    public abstract class ObjectPool<T> : IDisposable where T : Component
    {
        private Queue<T> _q;

        protected int MaxPoolCount => int.MaxValue;
        public int Count => _q?.Count ?? 0;

        protected abstract T CreateInstance();

        protected virtual void OnBeforeRent(T instance) => instance.gameObject.SetActive(true);
        protected virtual void OnBeforeReturn(T instance) => instance.gameObject.SetActive(false);
        protected virtual void OnClear(T instance)
        {
            if (instance != null)
            {
                Object.Destroy(instance.gameObject);
            }
        }

        public T Rent()
        {
            T instance = _q != null && _q.Count > 0 ? _q.Dequeue() : CreateInstance();
            if (instance != null)
            {
                OnBeforeRent(instance);
            }
            return instance;
        }

        public void Return(T instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }
            _q ??= new Queue<T>();
            if (_q.Count + 1 == MaxPoolCount)
            {
                throw new InvalidOperationException("Reached Max PoolSize");
            }
            OnBeforeReturn(instance);
            _q.Enqueue(instance);
        }

        public void Clear(bool callOnBeforeRent = false)
        {
            if (_q == null)
            {
                return;
            }
            while (_q.Count != 0)
            {
                T instance = _q.Dequeue();
                if (callOnBeforeRent)
                {
                    OnBeforeRent(instance);
                }
                OnClear(instance);
            }
        }

        // Cold, like UniRx: nothing is created until subscribed. Creates up to preloadCount, threshold per frame.
        public IObservable<Unit> PreloadAsync(int preloadCount, int threshold)
        {
            return Observable.FromCoroutine<Unit>((observer, cancel) => Preload(preloadCount, threshold, observer, cancel));
        }

        private IEnumerator Preload(int preloadCount, int threshold, IObserver<Unit> observer, CancellationToken cancel)
        {
            _q ??= new Queue<T>();
            while (Count < preloadCount && !cancel.IsCancellationRequested)
            {
                int n = Math.Min(preloadCount - Count, threshold);
                for (int i = 0; i < n; i++)
                {
                    // A null instance ends the preload as finished here. In UniRx, Return throws
                    // on null, and the preload passes that error to the observer's OnError.
                    T instance = CreateInstance();
                    if (instance == null)
                    {
                        observer.OnNext(Unit.Default);
                        observer.OnCompleted();
                        yield break;
                    }
                    Return(instance);
                }
                yield return null;
            }
            observer.OnNext(Unit.Default);
            observer.OnCompleted();
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
