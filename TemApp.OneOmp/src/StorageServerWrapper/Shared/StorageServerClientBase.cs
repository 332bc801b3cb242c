/*
 * Holds the shared logic of a storage server client: connection state, a table of scheduled jobs
 * keyed by acquisition id, and a polling loop that keeps them current. Derived classes supply the
 * server calls through the Internal* methods, and this class wraps them in lock-protected public
 * methods. Connect starts a one-shot timer whose callback refreshes every job, drops finished and
 * stale ones, and re-arms itself while polling is enabled. Events are raised after the lock is
 * released, so handlers never run while other callers wait on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rendario.Acquisition.Storage.Applications.gen;
using Rendario.Applications.Common.Logging;
using StorageServerWrapper.Shared.Interfaces;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using static System.IO.Path;
using static System.Threading.Timeout;
using static TemApp.Core.Utilities.Extensions.StringExtensions;
using static StorageServerWrapper.Shared.Interfaces.JobStatus;
using static StorageServerWrapper.Shared.Utilities.StorageServerExtensions;

namespace StorageServerWrapper.Shared
{
    public abstract class StorageServerClientBase : DisposableObjectBase, IStorageServerClient, IStorageServerClientEvents
    {
        protected const string ScheduledMessage = "Scheduled job for camera id: {0} with acquisition id: {1}, location: {2}.";
        protected const string ConnectedMessage = "Connected to storage server, took {0}, free space {1}.";
        protected const string ConnectionFailedMessage = "Connection failed, last reported connection status: {0}.";
        protected const string NotConnectedMessage = "Not connected to storage server.";
        protected const string ConnectionChangedMessage = "Connection state updated to: {0}.";
        protected const string StatusMessage = "Status for job {0}, status: {1}, {2} to offload, {3} offloaded.";
        protected const string StaleMessage = "Job with acquisition id: {0}, status: {1}, location: {2} hasn't been updated for {3}, removing it.";
        protected const string FinishedReason = "Finished";
        protected const string StaleReason = "Stale";
        protected const int DefaultPollIntervalInSeconds = 30;
        protected const int DefaultStaleThresholdInMinutes = 10;

        protected ILogMessage Log { get; set; }
        protected TimeSpan PollInterval { get; set; }
        protected Timer PollTimer { get; set; }
        protected bool PollTimerStarted { get; set; }
        protected TimeSpan StaleThreshold { get; set; }

        public event Action<bool> ConnectedChanged;
        public event Action<IStorageJob> StorageJobScheduled;
        public event Action<IStorageJob> StorageJobUpdated;
        public event Action<string, string> StorageJobRemoved;

        public IStorageServerClientEvents Events => this;
        public bool IsConnected { get; protected set; }
        public int NrOfScheduledJobs => StorageJobs.Count;
        protected object Synchronization { get; } = new object();
        /// <summary>
        /// Jobs keyed by acquisition id, only touched while holding Synchronization; each job taken
        /// out of it is disposed to release its server job.
        /// </summary>
        protected Dictionary<string, StorageJob> StorageJobs { get; } = new Dictionary<string, StorageJob>();

        protected StorageServerClientBase(TimeSpan? pollInterval = null, TimeSpan? staleThreshold = null, ILogMessage logMessage = null)
        {
            Log = logMessage ?? new LogMessage("TemAppCommon.OMP", GetType());
            PollInterval = pollInterval ?? TimeSpan.FromSeconds(DefaultPollIntervalInSeconds);
            // Created without a due time, so the callback doesn't run until StartPollTimer arms
            // it.
            PollTimer = new Timer(PollStatusTimerCallback);
            StaleThreshold = staleThreshold ?? TimeSpan.FromMinutes(DefaultStaleThresholdInMinutes);
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed) return;

            if (disposing)
            {
                // Disconnecting first stops re-arming and disposes the jobs before the timer
                // itself is disposed.
                Disconnect();
                PollTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        protected abstract bool InternalConnect(TimeSpan connectionTimeout);
        protected abstract (bool,ulong) InternalGetStorageSpaceLeftInBytes();
        protected abstract IOffloadJob InternalScheduleJob(string cameraId, string acquisitionId, string relativeLocation);
        protected abstract void InternalReleaseOffloadJob(IOffloadJob offloadJob);

        /// <summary>
        /// Overrides can add their own teardown. The base version disposes and forgets every
        /// tracked job, which both Connect and Disconnect rely on.
        /// </summary>
        protected virtual void Cleanup()
        {
            CleanupStorageJobs();
        }

        protected void RaiseConnectedChanged(bool isConnected)
        {
            ConnectedChanged?.Invoke(isConnected);
        }

        public bool Connect(TimeSpan connectionTimeout)
        {
            var connected = false;
            lock (Synchronization)
            {
                if (IsConnected)
                    return true;
                // Jobs from an earlier session are dropped before reconnecting, so a fresh
                // connection starts with an empty table.
                Cleanup();
                connected = InternalConnect(connectionTimeout);
                if (connected)
                {
                    StartPollTimer();
                    IsConnected = true;
                }
            }

            return connected;
        }

        public void Disconnect()
        {
            lock (Synchronization)
            {
                StopPollTimer();
                Cleanup();
                IsConnected = false;
            }
        }

        public ulong GetAvailableStorageSpace()
        {
            lock (Synchronization)
            {
                CheckConnection();
                var (success, freeStorageSpaceInBytes) = InternalGetStorageSpaceLeftInBytes();

                if (!success)
                    throw new InvalidOperationException("Can not retrieve available storage space.");

                return freeStorageSpaceInBytes;
            }
        }

        public IStorageJob ScheduleJob(string acquisitionId, string cameraId, string location)
        {
            IStorageJob job;
            lock (Synchronization)
            {
                CheckConnection();

                // Acquisition ids must be unique among tracked jobs; a second schedule for the
                // same id throws until the first is removed.
                if (StorageJobs.ContainsKey(acquisitionId))
                    throw new ArgumentException($"{acquisitionId} already exists.");

                if (IsPathRooted(location))
                    throw new ArgumentException($"{location} is rooted, not allowed.");

                // Every occurrence of .eer is removed, ignoring case, before the relative path
                // goes to the server, e.g. run1/Frames.EER becomes run1/Frames.
                var offloadJob = InternalScheduleJob(cameraId, acquisitionId, location.Replace(".eer", string.Empty, StringComparison.OrdinalIgnoreCase));
                if (offloadJob == null)
                    throw new InvalidOperationException($"Can not schedule Job");

                var jobLocation = offloadJob.TryCatchStorageServerCall(Log, x => x.Location);
                if (string.IsNullOrEmpty(jobLocation))
                    throw new InvalidOperationException($"Can not retrieve Location for Job");

                Log.Developer1.Information(string.Format(ScheduledMessage, cameraId, acquisitionId, jobLocation));
                // The job keeps the location the server reports, not the one passed in, and is
                // released through InternalReleaseOffloadJob when disposed.
                job = new StorageJob(acquisitionId, cameraId, jobLocation, offloadJob, InternalReleaseOffloadJob);
                StorageJobs.Add(acquisitionId, (StorageJob)job);
            }

            StorageJobScheduled?.Invoke(job);

            return job;
        }

        public IStorageJob GetScheduledJob(string acquisitionId)
        {
            lock (Synchronization)
            {
                // Unknown ids give the shared NotAvailable object rather than null.
                return StorageJobs.ContainsKey(acquisitionId) ? StorageJobs[acquisitionId] : StorageJob.NotAvailable;
            }
        }

        private void StartPollTimer()
        {
            // One-shot: the timer fires once after PollInterval and is re-armed by the callback,
            // so a slow poll never overlaps the next one.
            PollTimer.Change(PollInterval, InfiniteTimeSpan);
            PollTimerStarted = true;
        }

        private void StopPollTimer()
        {
            // Only clears the flag; a callback already scheduled sees it and neither polls nor
            // re-arms.
            PollTimerStarted = false;
        }

        private void CleanupStorageJobs()
        {
            foreach (var job in StorageJobs.Values)
                job.Dispose();
            StorageJobs.Clear();
        }   
        
        private void CheckConnection()
        {
            if (!IsConnected) throw new InvalidOperationException(NotConnectedMessage);
        }

        private void RefreshStorageJobs()
        {
            var jobsWithStatusUpdate = new List<IStorageJob>();
            lock (Synchronization)
            {
                // Returns early while disconnected, leaving job states untouched until a
                // connection is reported again.
                if (!IsConnected)
                    return;

                foreach (var job in StorageJobs.Values)
                    if (job.Refresh())
                    {
                        Log.Developer2.Information(string.Format(StatusMessage, job.AcquisitionId, job.Status, SizeFormatter.Format(job.TotalBytesToOffload), SizeFormatter.Format(job.BytesOffloaded)));
                        jobsWithStatusUpdate.Add(job);
                    }
            }

            foreach (var job in jobsWithStatusUpdate)
                StorageJobUpdated?.Invoke(job);
        }

        private void RemoveFinishedStorageJobs()
        {
            var jobsToRemove = new List<string>();
            lock (Synchronization)
            {
                jobsToRemove.AddRange(StorageJobs.Where(kvp => kvp.Value.Status == Finished).Select(kvp => kvp.Key));

                foreach (var key in jobsToRemove)
                {
                    StorageJobs[key].Dispose();
                    StorageJobs.Remove(key);
                }
            }

            foreach (var key in jobsToRemove)
                StorageJobRemoved?.Invoke(key, FinishedReason);
        }

        private void RemoveStaleStorageJobs()
        {
            var jobsToRemove = new List<string>();
            lock (Synchronization)
            {
                // LastUpdatedAtUtc changes only when a job's values change. With the default 10
                // minute threshold, a job whose status and byte counts stay the same for 10
                // minutes is dropped, whatever its status.
                jobsToRemove.AddRange(StorageJobs.Where(kvp => DateTime.UtcNow - kvp.Value.LastUpdatedAtUtc >= StaleThreshold).Select(kvp=> kvp.Key));

                foreach (var key in jobsToRemove)
                {
                    var job = StorageJobs[key];
                    Log.Developer1.Warning(string.Format(StaleMessage, job.AcquisitionId, job.Status, job.Location, TimeSpanFormatter.Format(StaleThreshold)));
                    job.Dispose();
                    StorageJobs.Remove(key);
                }
            }

            foreach (var key in jobsToRemove)
                StorageJobRemoved?.Invoke(key, StaleReason);
        }

        private void PollStatusTimerCallback(object state)
        {
            if (IsDisposed || !PollTimerStarted) return;

            // Refresh comes first so newly finished jobs are seen, and finished jobs are removed
            // before the stale check, so they are reported with the Finished reason.
            RefreshStorageJobs();
            RemoveFinishedStorageJobs();
            RemoveStaleStorageJobs();

            lock (Synchronization)
            {
                // Re-arms under the lock after checking the flag again, so a Disconnect or Dispose
                // during the poll ends the loop.
                if (!IsDisposed && PollTimerStarted) StartPollTimer();
            }
        }
    }
}
