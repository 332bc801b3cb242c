using System;
using System.Collections.Generic;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.Core.Utilities.Interfaces
{
    /// <summary>
    /// Owns disposables in the order they were pushed and disposes them in reverse order.
    /// </summary>
    public interface IDisposeStack : IDisposable
    {
        T Push<T>(T disposable) where T : IDisposable;

        IDisposable<T> PushLocalInstance<TOwner, T>(TOwner owner, Func<TOwner, T> create) where T : class;

        void DisposeItem(IDisposable disposable);

        bool IsDisposed { get; }
    }

    /// <summary>
    /// A disposable handle to an object that itself need not be disposable.
    /// </summary>
    public interface IDisposable<out T> : IDisposable
    {
        T Object { get; }
    }

    /// <summary>
    /// A handle that several users share; the object is released when the last one disposes.
    /// </summary>
    public interface ISharedDisposable<T> : IDisposable<T>
    {
        ISharedDisposable<T> AddMe();

        /// <summary>Raised when the shared object is released.</summary>
        event Action<ISharedDisposable<T>> Disposed;

        bool IsDisposed { get; }

        /// <summary>Releases the shared object whatever the number of users.</summary>
        void ForceDispose();
    }
}

namespace TemApp.Core.Utilities.Dispose
{
    public sealed class DisposeStack : IDisposeStack
    {
        private readonly object _lock = new object();
        private readonly List<IDisposable> _items = new List<IDisposable>();

        public bool IsDisposed { get; private set; }

        public T Push<T>(T disposable) where T : IDisposable
        {
            if (disposable == null) return disposable;
            lock (_lock)
            {
                if (IsDisposed) throw new ObjectDisposedException(nameof(DisposeStack));
                _items.Add(disposable);
            }
            return disposable;
        }

        public IDisposable<T> PushLocalInstance<TOwner, T>(TOwner owner, Func<TOwner, T> create) where T : class
        {
            return Push(new DisposableObject<T>(create(owner)));
        }

        public void DisposeItem(IDisposable disposable)
        {
            if (disposable == null) return;
            lock (_lock)
            {
                _items.Remove(disposable);
            }
            disposable.Dispose();
        }

        public void Dispose()
        {
            List<IDisposable> items;
            lock (_lock)
            {
                if (IsDisposed) return;
                IsDisposed = true;
                items = new List<IDisposable>(_items);
                _items.Clear();
            }
            for (int i = items.Count - 1; i >= 0; i--)
            {
                items[i].Dispose();
            }
        }
    }

    /// <summary>
    /// Runs an action once on creation (optional) and another once on dispose.
    /// </summary>
    public sealed class DisposableAction : IDisposable
    {
        private Action _onDispose;

        public DisposableAction(Action onDispose)
        {
            _onDispose = onDispose;
        }

        public DisposableAction(Action onCreate, Action onDispose)
        {
            onCreate?.Invoke();
            _onDispose = onDispose;
        }

        public void Dispose()
        {
            var action = System.Threading.Interlocked.Exchange(ref _onDispose, null);
            action?.Invoke();
        }
    }

    /// <summary>
    /// Wraps an object; disposing the wrapper disposes the object when it is disposable and
    /// releases it when it is a COM object.
    /// </summary>
    public class DisposableObject<T> : IDisposable<T>
    {
        private readonly Action<T> _release;
        private bool _disposed;

        public DisposableObject(T obj, Action<T> release = null)
        {
            Object = obj;
            _release = release;
        }

        public T Object { get; }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            if (_release != null) _release(Object);
            else if (Object is IDisposable disposable) disposable.Dispose();
        }
    }

    public sealed class SharedDisposable<T> : ISharedDisposable<T>
    {
        private readonly IDisposable<T> _inner;
        private readonly int[] _count;
        private bool _disposed;

        public event Action<ISharedDisposable<T>> Disposed;

        public bool IsDisposed => _count[0] == 0;

        public void ForceDispose()
        {
            lock (_count)
            {
                if (_count[0] == 0) return;
                _count[0] = 0;
            }
            _inner.Dispose();
            Disposed?.Invoke(this);
        }

        public SharedDisposable(IDisposable<T> inner) : this(inner, new[] { 1 })
        {
        }

        private SharedDisposable(IDisposable<T> inner, int[] count)
        {
            _inner = inner;
            _count = count;
        }

        public T Object => _inner.Object;

        public ISharedDisposable<T> AddMe()
        {
            lock (_count)
            {
                if (_count[0] == 0) throw new ObjectDisposedException(typeof(T).Name);
                _count[0]++;
            }
            return new SharedDisposable<T>(_inner, _count);
        }

        public void Dispose()
        {
            lock (_count)
            {
                if (_disposed) return;
                _disposed = true;
                if (--_count[0] > 0) return;
            }
            _inner.Dispose();
            Disposed?.Invoke(this);
        }
    }

    /// <summary>
    /// Base for objects that live on a dispose stack: the object pushes itself and is disposed
    /// with the stack, or earlier through DisposeStack.DisposeItem.
    /// </summary>
    public abstract class DisposableObjectBase : IDisposable
    {
        protected IDisposeStack DisposeStack { get; }

        protected bool IsDisposed { get; private set; }

        protected bool Disposing { get; private set; }

        protected DisposableObjectBase() : this(null)
        {
        }

        protected DisposableObjectBase(IDisposeStack disposeStack)
        {
            // Each object gets its own inner stack, pushed on the owner's stack, so that what it
            // pushes is released with it.
            DisposeStack = new DisposeStack();
            AllDisposables.Add(this);
            if (disposeStack != null)
            {
                disposeStack.Push(this);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeStack.Dispose();
            }
        }

        public void Dispose()
        {
            if (IsDisposed || Disposing) return;
            Disposing = true;
            try
            {
                Dispose(true);
            }
            finally
            {
                IsDisposed = true;
                Disposing = false;
                AllDisposables.Remove(this);
            }
            GC.SuppressFinalize(this);
        }
    }
}

namespace TemApp.Core.Utilities.Dispose
{
    /// <summary>
    /// Keeps track of the DisposableObjectBase objects alive, to report those left undisposed.
    /// </summary>
    public static class AllDisposables
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<object, string> Alive = new Dictionary<object, string>();

        public static bool RememberStackTraces { get; set; }

        internal static void Add(object disposable)
        {
            lock (Lock) Alive[disposable] = RememberStackTraces ? Environment.StackTrace : null;
        }

        internal static void Remove(object disposable)
        {
            lock (Lock) Alive.Remove(disposable);
        }

        public static int Count
        {
            get { lock (Lock) return Alive.Count; }
        }

        public static void ShowStackTraces()
        {
            lock (Lock)
            {
                foreach (var item in Alive)
                {
                    System.Diagnostics.Trace.WriteLine($"Not disposed: {item.Key.GetType().FullName}{Environment.NewLine}{item.Value}");
                }
            }
        }
    }
}

namespace TemApp.Core.Utilities.Dispose
{
    public static class DisposeUtils
    {
        public static IDisposable<T> ToDisposable<T>(this T value) => new DisposableObject<T>(value);

        /// <summary>
        /// Disposes an object through the dispose stack when it is disposable; false when it is not.
        /// </summary>
        public static bool TryDispose(IDisposeStack disposeStack, object instance)
        {
            if (!(instance is IDisposable disposable)) return false;
            disposeStack.DisposeItem(disposable);
            return true;
        }
    }
}
