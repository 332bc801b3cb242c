/*
 * Releases the native object under the standard dispose pattern: Dispose calls Dispose(true) and
 * the finalizer calls Dispose(false), and these lead to Cleanup or FinalizeCleanup, which perform
 * the same steps. Each one closes the store, destroys the native object, frees its memory and
 * clears the pointer.
 */
using System;
using System.Runtime.ExceptionServices;

namespace QemScan.SampleMeasurement
{
    public partial class XrayIO
    {
        #region Destructors

        private unsafe void Cleanup()
        {
            unsafe { Close(); }
            if (m_pImpl != null)
            {
                unsafe { NativeMethods.DestroyXrayIsdx(m_pImpl); }
                unsafe { NativeMethods.Delete(m_pImpl, 8); }
                // Clearing the pointer makes a second Dispose skip the native calls and makes the
                // properties return their fallbacks.
                unsafe { m_pImpl = null; }
            }
        }

        private unsafe void FinalizeCleanup()
        {
            unsafe { Close(); }
            if (m_pImpl != null)
            {
                unsafe { NativeMethods.DestroyXrayIsdx(m_pImpl); }
                unsafe { NativeMethods.Delete(m_pImpl, 8); }
                unsafe { m_pImpl = null; }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Cleanup();
            else
                FinalizeCleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~XrayIO()
        {
            Dispose(false);
        }

        #endregion Destructors
    }
}
