/*
 * Represents one prepared acquisition over a microscope context and its spectrum source.
 * AcquiredData copies the current counts, and Save resets the spectrum source, has the context
 * save to a path against a new native promise, and blocks until that promise's future completes.
 * All members take one lock, so reads, saves and Dispose never overlap. Dispose releases the
 * context but only drops the spectrum source.
 */
using System;
using System.Threading.Tasks;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAcquisition.Interface;
using ChemiSemSal.Services;
using EdsMicroscopeInterfaces;

namespace ChemiSemSal.EdsAcquisition
{
    internal class TileAcquisition : ITileAcquisition
    {
        public TileAcquisition(IContext context, ISpectrumSource spectrumSource)
        {
            ObjectsLifeTimeTracker.NotifyObjectCreated(this);

            _context = context;
            _spectrumSource = spectrumSource;
        }

        public Interface.IAcquiredData AcquiredData
        {
            get
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    var acquiredData = _spectrumSource.AcquiredData;
                    // Copying into AcquiredData hands the caller plain values instead of the
                    // spectrum source's own object.
                    return new AcquiredData(acquiredData.TotalCounts, acquiredData.CountRate);
                }
            }
        }

        public void Dispose()
        {
            lock (_mutex)
            {
                if (!_disposed)
                {
                    _context.Dispose();
                    _context = null;

                    // The spectrum source is not disposed here; only the reference is dropped.
                    _spectrumSource = null;

                    ObjectsLifeTimeTracker.NotifyObjectDisposed(this);

                    _disposed = true;
                }
            }
        }

        public Task Save(string path)
        {
            return Task.Run(() =>
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    if (!_context.IsValid)
                    {
                        throw new InvalidOperationException("ChemiSem context was unexpectedly invalidated.");
                    }

                    // The spectrum source is reset before the save is started.
                    _spectrumSource.Reset();

                    // In the nested usings the future is disposed first, which cancels and waits
                    // for it, and then the promise. FutureAdapter's Dispose relies on the promise
                    // outliving the future.
                    using (var promiseAdapter = new PromiseAdapter())
                    using (var futureAdapter = promiseAdapter.Future)
                    {
                        promiseAdapter.Call(p => { _context.Save(path, p); });
                        // This blocks the Task.Run thread while the lock is held, so Dispose and
                        // AcquiredData wait until the save finishes. A failure of the wait reaches
                        // the caller wrapped in an AggregateException.
                        futureAdapter.WaitAsync().Wait();
                    }
                }
            });
        }

        #region -- Fields --

        private IContext _context;
        private ISpectrumSource _spectrumSource;

        private bool _disposed;
        private readonly object _mutex = new object();

        #endregion

        #region -- Utilities --

        private void EnsureValidUnsafe()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
            }
        }

        #endregion
    }
}
