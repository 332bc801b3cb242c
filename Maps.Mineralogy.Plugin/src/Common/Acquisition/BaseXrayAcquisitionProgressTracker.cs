/*
 * Reports estimated acquisition progress as text such as "prefix125/250", interpolating within the
 * current batch on a timer instead of waiting for real counts. NextBatchGoingToStart is called
 * before each batch. It records the batch size and start time and turns the timer on. Each timer
 * tick then estimates from elapsed time how far the batch has got. Subclasses provide the total
 * location count, and Dispose stops and disposes the timer.
 */
using System;
using System.Timers;
using Maps.Common.SystemWrappers.Timer;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public abstract class BaseXrayAcquisitionProgressTracker : IXRayAcquisitionProgressTracker, IDisposable
    {
        private readonly Action<string> progressStatusChanged;
        private readonly ITimer timer;
        private readonly string message;

        private int acquiredXRays;
        private int currentBatchSize;
        private int nextStopPoint;
        private TimeSpan expectedTimeForBatch;
        private DateTime batchStartTime;
        private bool disposed;

        protected BaseXrayAcquisitionProgressTracker(string message, ITimer timer,
            Action<string> progressStatusChanged)
        {            
            this.message = message;
            this.progressStatusChanged = progressStatusChanged;
            this.timer = timer;
            
            // The handler is attached and the timer started, but the timer is left disabled, so
            // nothing is reported until the first batch begins.
            timer.Elapsed += UpdateSyntheticProgress;
            timer.Start();
            timer.Enabled = false;
        }

        public void NextBatchGoingToStart(int batchSize, TimeSpan expectedTimeForBatch)
        {
            timer.Enabled = true;

            currentBatchSize = batchSize;
            batchStartTime = DateTime.Now;
            this.expectedTimeForBatch = expectedTimeForBatch;
            // The previous batch's stop point becomes this batch's base: with 250 locations in
            // total and batches of 100, the bases run 0, 100, 200 and the last stop point is
            // capped at 250.
            acquiredXRays = nextStopPoint;
            nextStopPoint = Math.Min(acquiredXRays + batchSize, GetTotalXRayLocationCount());
        }

        private void UpdateSyntheticProgress(object sender, ElapsedEventArgs e)
        {
            var elapsedTime = DateTime.Now - batchStartTime;
            // Elapsed time over expected time, capped at 1 so an overrunning batch stops at its
            // own size: 500 ms into a 2000 ms batch of 100 on a base of 100 reports 125.
            var percentProgress = elapsedTime.TotalMilliseconds / expectedTimeForBatch.TotalMilliseconds;
            if (percentProgress > 1.0)
            {
                percentProgress = 1.0;
            }

            var totalXRaysAcquired = acquiredXRays + (int)(percentProgress * currentBatchSize);
            progressStatusChanged($"{message}{totalXRaysAcquired}/{GetTotalXRayLocationCount()}");
        }

        protected abstract int GetTotalXRayLocationCount();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    timer?.Stop();
                    timer?.Dispose();               
                }
                
                disposed = true;
            }
        }
    }
}
