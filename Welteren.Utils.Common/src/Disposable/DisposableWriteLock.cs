/*
 * Works like DisposableReadLock but for the write lock: the constructor blocks in EnterWriteLock,
 * and Dispose calls ExitWriteLock once, on the same thread.
 */
using System;
using System.Threading;

namespace Welteren.Utils.Common.Disposable
{
    public sealed class DisposableWriteLock : IDisposable
    {
        private readonly ReaderWriterLockSlim _parentLock;

        public DisposableWriteLock(ReaderWriterLockSlim parentLock)
        {
            _parentLock = parentLock;
            _parentLock.EnterWriteLock();
        }

        public void Dispose() => _parentLock.ExitWriteLock();
    }
}
