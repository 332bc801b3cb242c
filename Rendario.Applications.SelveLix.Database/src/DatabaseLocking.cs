/*
 * Holds at most one file-access guard each for the mineral reference database and the x-ray
 * database, paired with the filename it guards. Adding a file that exists replaces that slot's
 * previous guard, unless the filename is the same ignoring case. A filename that does not exist
 * leaves the current guard in place. Removing the x-ray guard returns its filename and forces a
 * garbage collection, so finalizers release leftover file handles. Dispose releases both guards.
 */
using System;
using System.IO;
using Welteren.Utils.Common.FileHelpers;

namespace Rendario.Applications.SelveLix.Database
{
    public class DatabaseLocking : IDatabaseLocking, IDisposable
    {
        private readonly object _lockObj;

        private Tuple<string, EnsureFileHasReadWriteAccess> _mineralReferenceLock;
        private Tuple<string, EnsureFileHasReadWriteAccess> _xrayDatabaseLock;

        public DatabaseLocking()
        {
            _lockObj = new object();
        }

        private void AddDatabaseLock(string dbFilename, ref Tuple<string, EnsureFileHasReadWriteAccess> currentLock)
        {
            // Re-adding the same database is a no-op; "C:\A.db" and "c:\a.db" match under the
            // case-insensitive comparison.
            if (currentLock != null && currentLock.Item1.Equals(dbFilename, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            lock (_lockObj)
            {
                // The old guard is disposed before the new one is created, so a slot never holds
                // two guards at once.
                if (currentLock != null)
                {
                    // safely dispose the lock - this requires that GRAINS is never called again. So it's not useful to call unless you are exiting or reopening
                    currentLock.Item2.Dispose();
                    currentLock = null;
                }

                // The slot is passed by ref, so this assignment updates the caller's field
                // (_mineralReferenceLock or _xrayDatabaseLock).
                currentLock = new Tuple<string, EnsureFileHasReadWriteAccess>(dbFilename,
                    new EnsureFileHasReadWriteAccess(dbFilename));
            }
        }

        public void AddMineralReferenceDatabase(string dbFilename)
        {
            // A missing file is ignored silently, and any guard already held for this slot stays
            // in place.
            if (!File.Exists(dbFilename))
            {
                return;
            }

            AddDatabaseLock(dbFilename, ref _mineralReferenceLock);
        }

        public void AddXrayDatabase(string dbFilename)
        {
            if (!File.Exists(dbFilename))
            {
                return;
            }

            AddDatabaseLock(dbFilename, ref _xrayDatabaseLock);
        }

        /// <summary>
        /// Returns null when no x-ray guard is held; otherwise returns the released filename, so
        /// the caller can reopen the same file later.
        /// </summary>
        public string RemoveExistingXrayDatabaseLocks()
        {
            lock (_lockObj)
            {
                if (_xrayDatabaseLock == null)
                {
                    return null;
                }

                var filename = _xrayDatabaseLock.Item1;
                _xrayDatabaseLock.Item2.Dispose();
                _xrayDatabaseLock = null;

                GC.Collect(); // force collection of resources still in use, such as disposing of bitmap files
                GC.WaitForPendingFinalizers(); // block until Gc finishes so that file locks are released

                return filename;
            }
        }

        public void Dispose()
        {
            lock (_lockObj)
            {
                _mineralReferenceLock?.Item2.Dispose();
                _mineralReferenceLock = null;
                // This call takes _lockObj again on the same thread; C# lock is re-entrant, so it
                // does not deadlock.
                RemoveExistingXrayDatabaseLocks();
            }
        }
    }
}
