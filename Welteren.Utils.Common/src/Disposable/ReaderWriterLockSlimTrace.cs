/*
 * Wraps a ReaderWriterLockSlim so that every read, write or upgradeable-read acquisition becomes a
 * token, recorded in a shared ConcurrentDictionary until it is disposed. Each Acquire method takes
 * the next sequence number with Interlocked.Increment and constructs a token. The base constructor
 * registers the token, the subclass constructor then enters the lock, and Dispose exits the lock
 * before unregistering. Inspecting the dictionary therefore shows which tokens are still
 * outstanding.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

// ReSharper disable InconsistentNaming
#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public class ReaderWriterLockSlimTrace
    {
        /// <summary>
        /// Base for the three token kinds; each subclass enters its lock in its constructor and
        /// supplies the matching exit through ExitLock.
        /// </summary>
        internal abstract class LockDisposable : IDisposable
        {
            protected ReaderWriterLockSlim _sync;

            private bool _isDisposed;

            /// <summary>
            /// Shared with the owning trace and all its other tokens; it holds a reference to each
            /// token until Dispose removes it.
            /// </summary>
            private readonly ConcurrentDictionary<ReaderWriterLockSlimTrace.LockDisposable, int> _allActiveLocks;

            private readonly long _lockNumber;

            protected abstract void ExitLock();

            protected LockDisposable(ReaderWriterLockSlim sync, ConcurrentDictionary<ReaderWriterLockSlimTrace.LockDisposable, int> locks, long lockNumber)
            {
                this._sync = sync;
                this._allActiveLocks = locks;
                this._lockNumber = lockNumber;
                // A new token is never already a key, since equality is by reference, so this
                // inserts it with value 0; the update delegate would only run if the same instance
                // were added twice.
                this._allActiveLocks.AddOrUpdate(
                    this,
                    0,
                    (junk, old) => old + 1);
            }
            public override string ToString()
            {
                return base.ToString();
            }
            public void Dispose()
            {
                GC.SuppressFinalize(this);
                // The flag makes Dispose idempotent, so each token exits its lock at most once.
                if (!_isDisposed)
                {
                    _isDisposed = true;
                    if (_sync != null)
                    {
                        // The lock is exited before the token is removed, so a token stays listed
                        // until its lock is actually released.
                        this.ExitLock();

                        this._allActiveLocks.TryRemove(
                            this,
                            out var junk);
                    }
                    this._sync = null;
                }
            }
            /// <summary>
            /// Runs only for tokens never disposed, because Dispose suppresses finalization; under
            /// a debugger it raises an assertion.
            /// </summary>
            ~LockDisposable()
            {
                const string message = "LockDisposable should be disposed, not left for the finalizer.\r\n";
                if (Debugger.IsAttached) Trace.Fail(message);
            }
        }
        private sealed class ReadLockToken : LockDisposable
        {
            public ReadLockToken(ReaderWriterLockSlim sync, ConcurrentDictionary<LockDisposable, int> locks, long lockNumber) : base(
                sync, locks, lockNumber)
            {
                sync.EnterReadLock();
            }
            protected override void ExitLock()
            {
                this._sync.ExitReadLock();
            }
        }
        private sealed class WriteLockToken : LockDisposable
        {
            public WriteLockToken(
                ReaderWriterLockSlim sync,
                ConcurrentDictionary<LockDisposable, int> locks,
                long lockNumber) : base(sync, locks, lockNumber)
            {
                sync.EnterWriteLock();
            }
            protected override void ExitLock()
            {
                _sync.ExitWriteLock();
            }
        }
        private sealed class UpgradeableReadLock : LockDisposable
        {
            public UpgradeableReadLock(
                ReaderWriterLockSlim sync,
                ConcurrentDictionary<LockDisposable, int> locks,
                long lockNumber) : base(sync, locks, lockNumber)
            {
                sync.EnterUpgradeableReadLock();
            }
            protected override void ExitLock()
            {
                this._sync.ExitUpgradeableReadLock();
            }
        }

        public LockRecursionPolicy RecursionPolicy => _rwLock.RecursionPolicy;
        private readonly ReaderWriterLockSlim _rwLock;

        /// <summary>
        /// Counter shared by all acquisitions; the first token gets number 1.
        /// </summary>
        private long _lockNumber;

        private readonly ConcurrentDictionary<ReaderWriterLockSlimTrace.LockDisposable, int> _lockLocations 
            = new ConcurrentDictionary<ReaderWriterLockSlimTrace.LockDisposable, int>();
        public ReaderWriterLockSlimTrace(ReaderWriterLockSlim rwLock) => this._rwLock = rwLock;
        public IDisposable AcquireReadLock()
        {
            var number = Interlocked.Increment(ref _lockNumber);
            return new ReadLockToken(_rwLock, _lockLocations, number);
        }
        public IDisposable AcquireWriteLock()
        {
            var number = Interlocked.Increment(ref _lockNumber);
            return new WriteLockToken(_rwLock, _lockLocations, number);
        }
        public IDisposable AcquireUpgradeableReadLock()
        {
            var number = Interlocked.Increment(ref _lockNumber);
            return new UpgradeableReadLock(_rwLock, _lockLocations, number);
        }
    }

#pragma warning restore 649
}
