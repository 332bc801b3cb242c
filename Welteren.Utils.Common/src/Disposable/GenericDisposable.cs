/*
 * Wraps a cleanup delegate as an IDisposable that runs it on the first Dispose only;
 * ReaderWriterLockSlimExtensions uses it to release locks.
 */
using System;
using System.Diagnostics;

#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public class GenericDisposable : IDisposable
    {
        private readonly Action _action;

        public GenericDisposable(Action action)
        {
            if (action == null) throw new ArgumentNullException("action");
            _action = action;
        }

        private bool _isDisposed;

        public void Dispose()
        {
            // SuppressFinalize runs first, so the finalizer below only runs for instances never
            // disposed; the flag turns later Dispose calls into no-ops.
            GC.SuppressFinalize(this);
            if (!_isDisposed)
            {
                _isDisposed = true;
                _action.Invoke();
            }
        }

        /// <summary>
        /// Under a debugger, an undisposed instance raises an assertion; otherwise nothing happens.
        /// </summary>
        ~GenericDisposable()
        {
            const string message = "GenericContext should be disposed, not left for the finalizer.\r\n";
            if (Debugger.IsAttached) Trace.Fail(message);
        }
    }

#pragma warning restore 649
}
