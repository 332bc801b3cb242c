using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.Core.Utilities.Models
{
    /// <summary>
    /// A disposable model that caches property values by name until they are invalidated.
    /// </summary>
    public abstract class CacheableModel : DisposableObjectBase
    {
        /// <summary>
        /// Guards _cache. Every read and write of the dictionary goes through it, because callers
        /// may fetch properties from several threads.
        /// </summary>
        private readonly object _cacheLock = new object();
        private readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        protected CacheableModel()
        {
        }

        protected CacheableModel(IDisposeStack disposeStack) : base(disposeStack)
        {
        }

        /// <summary>
        /// getValue runs outside the lock, so a slow getter does not block other properties. Two
        /// callers that miss at once may both run it, and the later store wins. A null result is
        /// cached too, so IsCached then answers true.
        /// </summary>
        protected T CacheProperty<T>(Func<T> getValue, [CallerMemberName] string propertyName = null)
        {
            lock (_cacheLock)
            {
                if (_cache.TryGetValue(propertyName, out var cached))
                {
                    return (T)cached;
                }
            }
            var value = getValue();
            lock (_cacheLock)
            {
                _cache[propertyName] = value;
            }
            return value;
        }

        protected bool IsCached(string propertyName)
        {
            lock (_cacheLock)
            {
                return _cache.ContainsKey(propertyName);
            }
        }

        protected void InvalidateCacheProperty(string propertyName)
        {
            lock (_cacheLock)
            {
                _cache.Remove(propertyName);
            }
        }

        protected void InvalidateCache()
        {
            lock (_cacheLock)
            {
                _cache.Clear();
            }
        }
    }
}

namespace TemApp.Core.Utilities.Models
{
    /// <summary>
    /// A model that runs Initialize once, on first use of a member guarded by EnsureInitialized.
    /// </summary>
    public abstract class InitializableModel
    {
        private readonly object _initializeLock = new object();
        private bool _initialized;

        protected abstract void Initialize();

        private void EnsureInitialized()
        {
            lock (_initializeLock)
            {
                if (_initialized) return;
                // The flag is set only after Initialize returns. An Initialize that throws is
                // therefore run again on the next guarded call.
                Initialize();
                _initialized = true;
            }
        }

        protected T EnsureInitialized<T>(Func<T> func)
        {
            EnsureInitialized();
            return func();
        }

        protected void EnsureInitialized(Action action)
        {
            EnsureInitialized();
            action();
        }
    }
}
