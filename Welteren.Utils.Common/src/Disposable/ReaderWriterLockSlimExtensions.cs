/*
 * Extension methods that enter a ReaderWriterLockSlim mode and return a GenericDisposable that
 * exits that same mode, for use in a using block.
 */
using System;
using System.Threading;

// ReSharper disable InconsistentNaming
#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// The lock is entered before the token exists, so if entering throws there is nothing to
        /// release; the token must be disposed on the acquiring thread, and disposing it again does
        /// nothing.
        /// </summary>
        public static IDisposable AcquireReadLock(this ReaderWriterLockSlim readerWriterLock)
        {
            readerWriterLock.EnterReadLock();
            return new GenericDisposable(() => readerWriterLock.ExitReadLock());
        }
        public static IDisposable AcquireWriteLock(this ReaderWriterLockSlim readerWriterLock)
        {
            readerWriterLock.EnterWriteLock();
            return new GenericDisposable(() => readerWriterLock.ExitWriteLock());
        }
        public static IDisposable AcquireUpgradeableReadLock(this ReaderWriterLockSlim readerWriterLock)
        {
            readerWriterLock.EnterUpgradeableReadLock();
            return new GenericDisposable(() => readerWriterLock.ExitUpgradeableReadLock());
        }
        
#pragma warning restore 649
    }
}
