/*
 * Runs actions on one dedicated background thread that takes work from per-priority queues under a
 * single lock. Post and Raise enqueue and return at once. Invoke enqueues, blocks until the worker
 * has run the call, then returns its result or rethrows its exception, and it runs inline when
 * already on the worker. The worker always takes the first action of the highest-priority
 * non-empty queue and runs it outside the lock. Dispose stops the worker, drops queued actions and
 * makes later enqueues throw. Both Event types invoke a snapshot of their handlers taken under
 * their lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.Core.Utilities.Dispatchers
{
    /// <summary>
    /// Order in which queued work runs; higher first.
    /// </summary>
    public enum DispatcherPriority
    {
        Low = 1,
        BelowNormal = 3,
        Background = 4,
        Default = 5,
        Render = 7,
        Content = 8,
        Normal = 9,
        AboveNormal = 10,
        Send = 11
    }

    public interface IDispatcher
    {
        string Name { get; }

        int ThreadId { get; }

        void Post(Action action, DispatcherPriority priority = DispatcherPriority.Normal);

        T Invoke<T>(Func<T> func, DispatcherPriority priority = DispatcherPriority.Normal);

        void Invoke(Action action, DispatcherPriority priority = DispatcherPriority.Normal);

        void Raise<T>(Event<T> @event, T value);
    }

    /// <summary>
    /// Runs queued work in order on one dedicated thread; Invoke waits for the result, Post does
    /// not. Higher priorities go first.
    /// </summary>
    public sealed class Dispatcher : IDispatcher, IDisposable
    {
        private readonly object _lock = new object();
        /// <summary>
        /// Keys are negated priorities, so the ascending SortedDictionary yields the highest
        /// priority first. Each key holds a FIFO queue.
        /// </summary>
        private readonly SortedDictionary<int, Queue<Action>> _queues = new SortedDictionary<int, Queue<Action>>();
        private readonly Thread _thread;
        /// <summary>
        /// Guarded by _lock; once set, Enqueue throws and Run exits.
        /// </summary>
        private bool _stopped;

        public Dispatcher(IDisposeStack disposeStack, string name, string description, ApartmentState apartmentState)
        {
            Name = name;
            _thread = new Thread(Run) { Name = description, IsBackground = true };
            _thread.SetApartmentState(apartmentState);
            _thread.Start();
            // Invoke compares this with the calling thread to decide whether to run inline.
            ThreadId = _thread.ManagedThreadId;
            disposeStack?.Push(this);
        }

        public string Name { get; }

        public int ThreadId { get; }

        public void Post(Action action, DispatcherPriority priority = DispatcherPriority.Normal) => Enqueue(action, priority);

        public T Invoke<T>(Func<T> func, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            // Without this check, a call from the worker would queue behind itself and wait
            // forever.
            if (Thread.CurrentThread.ManagedThreadId == ThreadId) return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                // Set runs in finally and the exception is captured on the worker, so the waiting
                // caller is released once the action has run.
                Enqueue(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, priority);
                done.Wait();
            }
            // Rethrows on the caller's thread while keeping the worker's stack trace.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public void Invoke(Action action, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            // Wraps the action as a Func returning null, so both overloads share one path.
            Invoke<object>(() => { action(); return null; }, priority);
        }

        /// <summary>
        /// Handlers run on the worker at Normal priority; the raiser does not wait.
        /// </summary>
        public void Raise<T>(Event<T> @event, T value) => Post(() => @event.Raise(this, value));

        private void Enqueue(Action action, DispatcherPriority priority)
        {
            lock (_lock)
            {
                if (_stopped) throw new ObjectDisposedException(Name);
                // For example, Send (11) becomes key -11 and Low (1) becomes key -1, so Send's
                // queue is enumerated first.
                int key = -(int)priority;
                if (!_queues.TryGetValue(key, out var queue)) _queues[key] = queue = new Queue<Action>();
                queue.Enqueue(action);
                // Only the worker waits on this lock, so waking one waiter is enough.
                Monitor.Pulse(_lock);
            }
        }

        private void Run()
        {
            while (true)
            {
                Action next = null;
                lock (_lock)
                {
                    while (!_stopped && next == null)
                    {
                        foreach (var queue in _queues.Values)
                        {
                            // The scan restarts for every action, so higher-priority work queued
                            // meanwhile goes ahead of lower-priority work already waiting.
                            if (queue.Count > 0) { next = queue.Dequeue(); break; }
                        }
                        if (next == null) Monitor.Wait(_lock);
                    }
                    // Reached only when _stopped is set and no action was picked; returning ends
                    // the thread.
                    if (next == null) return;
                }
                // Runs outside the lock so the action can enqueue more work. Exceptions are
                // swallowed so one failing Post does not end the thread.
                try { next(); }
                catch (Exception) { }
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _stopped = true;
                // Wakes the worker from Wait so it sees _stopped and returns.
                Monitor.PulseAll(_lock);
            }
        }
    }
}

namespace TemApp.Core.Utilities.Events
{
    /// <summary>
    /// A named event whose handlers receive Rendario.EventArgs of the raised value.
    /// </summary>
    public sealed class Event<T>
    {
        private readonly object _lock = new object();
        /// <summary>
        /// Delegates are immutable, so += and -= replace the field, and Raise can invoke a copy
        /// without holding the lock.
        /// </summary>
        private EventHandler<Rendario.EventArgs<T>> _handlers;

        public Event(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Each conversion creates a new event with no handlers.
        /// </summary>
        public static implicit operator Event<T>(string name) => new Event<T>(name);

        /// <summary>Raised with the new number of handlers whenever one is added or removed.</summary>
        public event Action<int> HandlersCountChanged;

        public void Add(EventHandler<Rendario.EventArgs<T>> handler)
        {
            int count;
            lock (_lock)
            {
                _handlers += handler;
                // Removing the last handler leaves the field null, which is reported as 0. The
                // count is taken inside the lock and sent outside it.
                count = _handlers?.GetInvocationList().Length ?? 0;
            }
            HandlersCountChanged?.Invoke(count);
        }

        public void Remove(EventHandler<Rendario.EventArgs<T>> handler)
        {
            int count;
            lock (_lock)
            {
                _handlers -= handler;
                count = _handlers?.GetInvocationList().Length ?? 0;
            }
            HandlersCountChanged?.Invoke(count);
        }

        public void Raise(object sender, T value)
        {
            EventHandler<Rendario.EventArgs<T>> handlers;
            lock (_lock) handlers = _handlers;
            handlers?.Invoke(sender, new Rendario.EventArgs<T>(value));
        }
    }
}

namespace TemApp.Core.Utilities.Interfaces
{
    /// <summary>
    /// An event without arguments that handlers can be associated with for a while.
    /// </summary>
    public interface IEvent
    {
        IDisposable Associate(Action handler);
    }
}

namespace TemApp.Core.Utilities.Events
{
    public sealed class Event : TemApp.Core.Utilities.Interfaces.IEvent
    {
        private readonly object _lock = new object();
        private Action _handlers;

        public Event(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IDisposable Associate(Action handler)
        {
            lock (_lock) _handlers += handler;
            // DisposableAction clears its action on the first Dispose, so the handler is removed
            // only once.
            return new TemApp.Core.Utilities.Dispose.DisposableAction(() => { lock (_lock) _handlers -= handler; });
        }

        public void Raise()
        {
            Action handlers;
            lock (_lock) handlers = _handlers;
            handlers?.Invoke();
        }
    }
}
