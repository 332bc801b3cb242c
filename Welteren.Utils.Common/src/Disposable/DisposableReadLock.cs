/*
 * Holds a read lock on the given ReaderWriterLockSlim from construction until Dispose, so a using
 * block brackets a read section; dispose exactly once, on the acquiring thread.
 */
using System;
using System.Threading;

// ReSharper disable InconsistentNaming
#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public sealed class DisposableReadLock : IDisposable
    {
        private readonly ReaderWriterLockSlim _parentLock;

        public DisposableReadLock(ReaderWriterLockSlim parentLock)
        {
            _parentLock = parentLock;
            _parentLock.EnterReadLock();
        }

        public void Dispose() => _parentLock.ExitReadLock();
    }
}
