/*
 * Wraps a native MaFuture in a ComAdapter and exposes its state, progress, waiting and
 * cancellation, with every access going through the adapter's Call. Dispose cancels the future and
 * blocks until it finishes, and only then releases the adapter. State converts each native promise
 * state into the managed FutureState enum and throws for any value outside the five it knows.
 */
using System;
using System.Threading.Tasks;
using BraroTec.Microanalysis.gen;
using CopiedComAdapter = Common.ComAdapters.ComAdapter<BraroTec.Microanalysis.gen.MaFuture>;

namespace ChemiSemSal.ComAdapters
{
    internal sealed class FutureAdapter : IDisposable
    {
        public FutureAdapter(MaFuture future)
        {
            // The adapter owns the native future from here on, and Dispose releases it.
            _future = new CopiedComAdapter(future);
        }

        public FutureState State
        {
            get
            {
                return _future.Call(f => MaPromiseStateToFutureState(f.State));
            }
        }

        public double Progress
        {
            get
            {
                return _future.Call(f => f.Progress);
            }
        }

        public Task WaitAsync()
        {
            // The native Wait blocks, so it runs on a thread-pool thread and the caller gets a
            // Task to wait on or await.
            return Task.Run(() => _future.Call(f => f.Wait()));
        }

        public void Cancel()
        {
            _future.Call(f => f.Cancel());
        }

        #region -- IDisposable Implementation --

        public void Dispose()
        {
            _future.Call(f =>
            {
                f.Cancel();

                // We have to wait for future to finish otherwise underlying Promise may be deleted and Future would
                // crash execution upon destruction.
                f.Wait();
            });

            // The adapter is released only after the wait above has returned, so the native object
            // is never dropped while it is still running.
            _future.Dispose();
        }

        #endregion

        #region -- Utilities --

        /// <summary>
        /// This is a one-to-one mapping, for example MA_PROMISE_CANCEL becomes Cancelled. Any state
        /// added to the native enum lands in the default branch and throws ArgumentException until
        /// a case is added here.
        /// </summary>
        private static FutureState MaPromiseStateToFutureState(MaPromiseState maPromiseState)
        {
            switch (maPromiseState)
            {
                case MaPromiseState.MA_PROMISE_CREATED: return FutureState.Created;
                case MaPromiseState.MA_PROMISE_RUNNING: return FutureState.Running;
                case MaPromiseState.MA_PROMISE_DONE:    return FutureState.Done;
                case MaPromiseState.MA_PROMISE_CANCEL:  return FutureState.Cancelled;
                case MaPromiseState.MA_PROMISE_FAILED:  return FutureState.Failed;
                default: throw new ArgumentException("Unsupported promise state.", nameof(maPromiseState));
            }
        }

        #endregion

        #region -- Fields --

        private readonly CopiedComAdapter _future;

        #endregion
    }

    public enum FutureState
    {
        Created,
        Running,
        Done,
        Cancelled,
        Failed,
    }
}
