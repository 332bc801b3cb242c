/*
 * Tracks one offload job on the storage server for a given acquisition, camera and location, and
 * caches its status and byte counters. The owning client creates it with the server-side job and a
 * release callback. The client calls Refresh on each poll, then disposes the job to hand the
 * server job back through that callback. LastUpdatedAtUtc moves only when Refresh sees a change,
 * which lets the client spot jobs that have stopped progressing.
 */
using System;
using StorageServerWrapper.Shared.Interfaces;
using Rendario.Acquisition.Storage.Applications.gen;
using TemApp.Core.Utilities.Dispose;
using Rendario.Applications.Common.Logging;
using TemApp.Core.Utilities.Extensions;
using StorageServerWrapper.Shared.Utilities;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// Wrapper class for <see cref="IOffloadJob"/>
    /// associating it with an acquisition id, camera id and location
    /// </summary>
    public sealed class StorageJob : DisposableObjectBase, IStorageJob
    {
        private static ILogMessage Log { get; } = new LogMessage("TemAppCommon.OMP", typeof(StorageJob));
        /// <summary>
        /// Tick count of the last timestamp handed out by GetCurrentTime. It is shared by all
        /// instances and guarded by _timeLock, so timestamps stay strictly increasing across jobs.
        /// </summary>
        private static long _lastTime = DateTime.UtcNow.Ticks;
        private static readonly object _timeLock = new object();

        public static IStorageJob NotAvailable { get; } = new StorageJobNotAvailable();

        private IOffloadJob OffloadJob { get; }
        private Action<IOffloadJob> ReleaseOffloadJobAction { get; }
        public bool IsAvailable => true;

        public string AcquisitionId { get; }
        public string CameraId { get; }
        public string Location { get; }
        public JobStatus Status { get; private set; }
        public ulong TotalBytesToOffload { get; private set; }
        public ulong BytesOffloaded { get; private set; }
        public DateTime LastUpdatedAtUtc { get; private set; }

        public StorageJob(string acquisitionId, string cameraId, string location, IOffloadJob offloadJob, Action<IOffloadJob> releaseOffloadJobAction)
        {
            OffloadJob = offloadJob;
            ReleaseOffloadJobAction = releaseOffloadJobAction;
            AcquisitionId = acquisitionId;
            CameraId = cameraId;
            Location = location;
            // Reads status and counters right away; if they already differ from the defaults,
            // LastUpdatedAtUtc is set to the creation time.
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
                if (OffloadJob != null) ReleaseOffloadJobAction(OffloadJob);
            base.Dispose(disposing);
        }

        public bool Refresh()
        {
            var status = OffloadJob.TryCatchStorageServerCall(Log, job => job.State.ToJobStatus());
            var totalBytes = OffloadJob.TryCatchStorageServerCall(Log, job => job.TotalBytesToOffload);
            var bytesOffloaded = OffloadJob.TryCatchStorageServerCall(Log, job => job.BytesOffloaded);
            // A change in any of the three values counts as an update; the caller uses the true
            // result to log and raise an update event.
            var hasChanged = Status != status || TotalBytesToOffload != totalBytes || BytesOffloaded != bytesOffloaded;

            if (hasChanged)
            {
                LastUpdatedAtUtc = GetCurrentTime();
                Status = status;
                TotalBytesToOffload = totalBytes;
                BytesOffloaded = bytesOffloaded;
            }

            return hasChanged;
        }

        internal static DateTime GetCurrentTime()
        {
            lock (_timeLock)
            {
                var currentTime = DateTime.UtcNow;
                // If the clock hasn't moved past the last value, the result is bumped one tick
                // above it, e.g. two calls within the same tick T return T and T+1.
                if (currentTime.Ticks <= _lastTime)
                    currentTime = new DateTime(_lastTime + 1);
                _lastTime = currentTime.Ticks;
                return currentTime;
            }
        }
    }
}
