/*
 * Wraps one COM object so that every Call and Dispose runs under a single lock. Calls from
 * different threads therefore run one at a time, and a release never overlaps a call.
 */
using System;
using System.Runtime.InteropServices;

namespace Common.ComAdapters
{
    /// <summary>
    /// Owns one COM object: calls reach it through Call, and Dispose releases it once; a call after
    /// Dispose throws.
    /// </summary>
    public class ComAdapter<T> : IDisposable where T : class
    {
        private readonly object _mutex = new object();
        private T _object;

        public ComAdapter(T comObject)
        {
            _object = comObject ?? throw new ArgumentNullException(nameof(comObject));
        }

        public void Call(Action<T> callback)
        {
            lock (_mutex)
            {
                callback(GetUnsafe());
            }
        }

        public TOut Call<TOut>(Func<T, TOut> callback)
        {
            lock (_mutex)
            {
                return callback(GetUnsafe());
            }
        }

        public void Dispose()
        {
            lock (_mutex)
            {
                // ReleaseComObject throws for objects that are not COM wrappers, so a plain .NET
                // object is only dropped.
                if (_object != null && Marshal.IsComObject(_object))
                {
                    Marshal.ReleaseComObject(_object);
                }

                // The field is cleared for any object, so any later Call throws
                // ObjectDisposedException and a second Dispose does nothing.
                _object = null;
            }
        }

        private T GetUnsafe()
        {
            return _object ?? throw new ObjectDisposedException(GetType().Name);
        }
    }
}
