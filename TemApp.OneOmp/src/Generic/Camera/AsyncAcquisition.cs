/*
 * Wraps a blocking image acquisition function so it runs on a worker task, letting callers
 * continue once exposure ends and collect the image later. Each new acquisition first blocks until
 * the previous one has finished and rethrows that one's failure. The worker stores the image in a
 * shared property and completes two completion sources. One is for end of exposure and is returned
 * to the caller. The other is for the whole acquisition and is kept in a property that
 * GetAcquisitionResultAsync awaits before returning the stored image. A timer-driven cancellation
 * fails both sources with an AcquisitionException if the acquisition overruns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.Generic.Camera
{
    /// <summary>
    /// Class that implements asynchronous acquisition.
    /// </summary>
    public sealed class AsyncAcquisition : DisposableObjectBase, IAsyncAcquisition
    {
        #region Constants

        /// <summary>
        /// Default limit of 300 seconds, used when the caller passes a zero timeout.
        /// </summary>
        private const int AcquisitionTaskTimeoutInSeconds = 300;

        private const string TimeoutMessage = "Acquisition did not complete in time.";

        #endregion

        #region Private properties

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(AsyncAcquisition));

        private Func<ICameraAcqParams, IRawImageResult> SynchronousAcquireImageFunc { get; }

        private IEvent ExposureFinishedEvent { get; }

        private TimeSpan AcquisitionTimeout { get; } = TimeSpan.FromSeconds(AcquisitionTaskTimeoutInSeconds);

        /// <summary>
        /// Completion source of the pending acquisition; null when none is pending or once its
        /// completion has been awaited, so the next wait returns at once.
        /// </summary>
        private TaskCompletionSource<bool> AcquireImageTaskCompletionSource { get; set; }

        /// <summary>
        /// Image from the most recent acquisition; reset to null when a new one starts and read by
        /// GetAcquisitionResultAsync.
        /// </summary>
        private IRawImageResult RawImageResult { get; set; }

        #endregion

        #region Constructors

        public AsyncAcquisition(IDisposeStack disposeStack, Func<ICameraAcqParams, IRawImageResult> synchronousAcquireImageFunc, IEvent exposureFinishedEvent)
            : base(disposeStack)
        {
            SynchronousAcquireImageFunc = synchronousAcquireImageFunc;
            ExposureFinishedEvent = exposureFinishedEvent;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Blocks the calling thread until any earlier acquisition ends, then starts the new one;
        /// the returned task reports end of exposure, not end of the whole acquisition.
        /// </summary>
        private Task<bool> AcquireImageAsync(ICameraAcqParams acqParams, TimeSpan timeout)
        {
            WaitOnPreviousAcquisition();
            return DoAcquireImageAsync(acqParams, timeout);
        }

        private void WaitOnPreviousAcquisition()
        {
            try
            {
                WaitOnPreviousAcquisitionAsync().Wait();
            }
            catch (AggregateException x)
            {
                // Unwraps the AggregateException that Wait produces and rethrows the inner
                // exception with its original stack trace, so callers see the acquisition's own
                // error, such as the AcquisitionException from a timeout.
                ExceptionDispatchInfo.Capture(x.InnerException ?? x).Throw();
            }
        }

        /// <summary>
        /// The returned exposure source completes true when the hardware event fires, or false when
        /// the acquisition ends or fails without it; the acquisition source completes true on
        /// success or faults with the worker's exception.
        /// </summary>
        private Task<bool> DoAcquireImageAsync(ICameraAcqParams acqParams, TimeSpan timeout)
        {
            var exposureFinishedTaskCompletionSource = new TaskCompletionSource<bool>();
            var acquireImageTaskCompletionSource = new TaskCompletionSource<bool>();

            // if no timeout was specified, use default acquisition timeout
            if (timeout == default)
            {
                timeout = AcquisitionTimeout;
            }

            // The source cancels itself once the timeout elapses, e.g. 300 s from here when the
            // caller passed TimeSpan.Zero, which equals default.
            var ct = new CancellationTokenSource(timeout);

            ct.Token.Register(() =>
            {
                Log.Developer1.Error("DoAcquireImageAsync timeout after " + TimeSpanFormatter.Format(timeout));

                var ex = new AcquisitionException(TimeoutMessage);
                // TrySet calls do nothing if the worker already completed a source, so a timeout
                // after success leaves the results alone.
                exposureFinishedTaskCompletionSource.TrySetException(ex);
                acquireImageTaskCompletionSource.TrySetException(ex);
            });

            // Published before the worker starts so that a later WaitOnPreviousAcquisition or
            // GetAcquisitionResultAsync finds this acquisition's source.
            AcquireImageTaskCompletionSource = acquireImageTaskCompletionSource;
            RawImageResult = null;

            Task.Run(() =>
            {
                try
                {
                    using (ExposureFinishedEvent.Associate(() => OnExposureFinished(exposureFinishedTaskCompletionSource)))
                    {
                        RawImageResult = SynchronousAcquireImageFunc(acqParams);

                        // signal ExposureFinishedEvent completed if it is still waiting.
                        // Usually the ExposureFinishedEvent will be received before SynchronousAcquireImageFunc returns but
                        // hardware may not fire the event every time.
                        if (exposureFinishedTaskCompletionSource.TrySetResult(false))
                        {
                            // only warn if we hadn't already signaled we received the exposure event.
                            Log.Developer2.Warning("Acquisition complete, but did not receive 'ExposureFinished' event.");
                        }

                        // notify the task completed.
                        acquireImageTaskCompletionSource.TrySetResult(true);
                    }
                }
                catch (Exception x)
                {
                    Log.Developer1.Error($"{nameof(DoAcquireImageAsync)} failed.{Environment.NewLine}{x}");

                    // signal ExposureFinishedEvent completed so that caller does not remain waiting since acquisition failed.
                    exposureFinishedTaskCompletionSource.TrySetResult(false);

                    // The failure is kept on the acquisition source, so it surfaces from the next
                    // AcquireImageAsync, WaitOnPreviousAcquisition or GetAcquisitionResultAsync
                    // call.
                    acquireImageTaskCompletionSource.TrySetException(x);
                }
                finally
                {
                    // Disposed by the worker once it finishes, which stops the timeout timer from
                    // firing afterwards.
                    ct.Dispose();
                }
            }, ct.Token /* needs to be passed to do "if (ct.IsCancellationRequested)" test */);

            return exposureFinishedTaskCompletionSource.Task;
        }

        private async Task WaitOnPreviousAcquisitionAsync()
        {
            if (AcquireImageTaskCompletionSource == null)
            {
                return;
            }

            try
            {
                // wait on previous AcquireImage to complete
                await AcquireImageTaskCompletionSource.Task.ConfigureAwait(false);
            }
            finally
            {
                // Cleared even when the awaited task faulted, so one failure is reported once and
                // the next acquisition neither waits on it nor rethrows it.
                AcquireImageTaskCompletionSource = null;
            }
        }

        /// <summary>
        /// Because the wait clears the pending source, a second call returns the stored image
        /// immediately; if the last acquisition failed or timed out, its exception is thrown
        /// instead.
        /// </summary>
        private async Task<IRawImageResult> WaitOnAcquireImageTaskAsync()
        {
            // first wait for previous acquisition to complete
            await WaitOnPreviousAcquisitionAsync();

            return RawImageResult;
        }

        private static void OnExposureFinished(TaskCompletionSource<bool> exposureFinishedTaskCompletionSource)
        {
            // TrySetResult leaves the source untouched if the worker or the timeout already
            // completed it.
            exposureFinishedTaskCompletionSource.TrySetResult(true);
            Log.Developer2.Information("Received 'ExposureFinished' event");
        }

        #endregion

        #region IAsyncAcquisition Members

        Task<bool> IAsyncAcquisition.AcquireImageAsync(ICameraAcqParams acqParams, TimeSpan timeout)
        {
            return AcquireImageAsync(acqParams, timeout);
        }

        Task<IRawImageResult> IAsyncAcquisition.GetAcquisitionResultAsync()
        {
            return WaitOnAcquireImageTaskAsync();
        }

        void IAsyncAcquisition.WaitOnPreviousAcquisition()
        {
            WaitOnPreviousAcquisition();
        }

        #endregion
    }
}
