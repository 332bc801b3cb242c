using System;
using System.Linq;
using Maps.LoggingService;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Exclusive lock on the Microscope's access.
    /// </summary>
    /// <remarks>
    /// The lock is automatically released when this object is disposed.
    ///
    /// The constructor makes sure no other external process are using the Microscope control.
    /// The destructor will release this process exclusive lock for other methods and acquisition etc.
    /// </remarks>
    public class PhenomMicroscopeLock : IDisposable
    {

        /// <summary>
        /// Creates the microscope lock, preventing other non C# callers from disrupting the microscope control
        /// or acquisition during the lock life time.
        /// </summary>
        /// <param name="microscopeManager">The microscope object to lock.</param>
        /// <returns>The microscope lock</returns>
        public static PhenomMicroscopeLock CreateMicroscopeLock(PhenomMicroscopeManager microscopeManager)
        {
            // The factory throws if an external process holds the microscope, so no caller ever
            // receives a lock that was not acquired.
            var microscopeLock = new PhenomMicroscopeLock(microscopeManager);
            microscopeLock.GetExclusiveAccess();
            return microscopeLock;
        }

        /// <summary>
        /// Releases the exclusive access lock on the Microscope object, allowing other non C# callers to
        /// control the microscope or perform acquisition for maps.
        /// </summary>
        public void Dispose()
        {
            // The disposed flag makes a second Dispose a no-op. The flag is set only after release
            // succeeds, so if an external lock makes the release throw, a later Dispose will try
            // again.
            if (!disposed)
            {
                // Release exclusive access
                ReleaseExclusiveAccess();
                // Mark this as disposed.
                disposed = true;
            }
        }

        #region private
        /// <summary>
        /// Creates an exclusive access lock to the Phenom for a C# app.
        /// </summary>
        /// <param name="microscopeManager">The object on which to lock exclusive access.</param>
        private PhenomMicroscopeLock(PhenomMicroscopeManager microscopeManager)
        {
            this.microscopeManager = microscopeManager;
            disposed = false;
        }

        /// <summary>
        /// Gets the exclusive access to the Phenom.
        /// </summary>
        /// <exception cref="MapsPhenomException">Cannot gain exclusive access.</exception>
        private void GetExclusiveAccess()
        {
            // This is checked first so the manager is never asked for exclusive access while
            // another program holds it.
            ThrowIfExternalLock();
            microscopeManager.GetExclusiveAccess();
        }

        /// <summary>
        /// Releases the C# exclusive access to the Phenom.
        /// </summary>
        private void ReleaseExclusiveAccess()
        {
            // Release throws as well when an external process has taken the lock, so Dispose can
            // throw.
            ThrowIfExternalLock();
            microscopeManager.ReleaseExclusiveAccess();
        }

        /// <summary>
        /// Checks to see if the Locking of access is possible. Its not possible if an external
        /// process is using the Phenom.
        /// </summary>
        ///
        /// <exception cref="Maps.Plugin.Phenom.Manager.MapsPhenomException">Thrown when the Locking of access is not possible.</exception>
        private void ThrowIfExternalLock()
        {
            if (microscopeManager.IsLockedByExternalProcess)
            {
                Log.Info(this,
                    $"Cannot use the exclusive access. The current exlusive access message '{microscopeManager.LockMessage}'");
                // The lock message is both logged and put into the exception text so the user can
                // see who holds the microscope.
                throw new MapsPhenomException("Cannot use the exclusive access to the microscope.\r\n" +
                                              $"The microscope is in use by {microscopeManager.LockMessage}.");
            }
        }

        private readonly PhenomMicroscopeManager microscopeManager; //!< The Microscope to be exclusively utilized.
        private bool disposed; //!< Flag indicating if this object has been disposed.
        #endregion
    }
}
