/*
 * Implements the storage server client for one camera of a multi-camera storage server, reached
 * through an application object and a per-camera object. Job scheduling goes to the camera object
 * and free space comes from the application object, each call going through the logging wrapper.
 * RetryUntilConnected polls the camera's availability until it becomes usable or the timeout runs
 * out. OnAvailabilityStateChanged turns later availability changes into IsConnected updates and
 * ConnectedChanged events.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Rendario.Acquisition.Storage.Applications.gen;
using Rendario.Applications.Common.Logging;
using StorageServerWrapper.Shared.Interfaces;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using static TemApp.Core.Utilities.Extensions.COMUtils;
using static Rendario.Acquisition.Storage.Applications.gen.enOffloadAvailabilityState;
using static StorageServerWrapper.Shared.Utilities.StorageServerExtensions;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// <inheritdoc cref="IStorageServerClient"/>, uses <see cref="IOffloadApplication2"/> Api for a specific camera
    /// </summary>
    public sealed partial class StorageServerClientMultiCamera : StorageServerClientBase
    {
        private IStorageServerFactoryMultiCamera StorageServerFactory { get; }
        private IOffloadApplication2 OffloadApplication { get; set; }
        private IOffloadCamera OffloadCamera { get; set; }
        private _IOffloadCameraEvents_Event OffloadCameraEvents { get; set; }
        private string CameraId { get; }
        public StorageServerClientMultiCamera(IStorageServerFactoryMultiCamera storageServerFactory, string cameraId, TimeSpan? pollInterval = null, TimeSpan? staleThreshold = null, ILogMessage logMessage = null) 
            : base(pollInterval, staleThreshold, logMessage)
        {
            StorageServerFactory = storageServerFactory;
            CameraId = cameraId;
        }

        protected override (bool, ulong) InternalGetStorageSpaceLeftInBytes()
         => OffloadApplication.TryCatchStorageServerCall(Log, x => (true, GetStorageSpaceLeftInBytes(x)));

        protected override IOffloadJob InternalScheduleJob(string cameraId, string acquisitionId, string relativeLocation)
            => OffloadCamera.TryCatchStorageServerCall(Log, x => x.Schedule(acquisitionId, relativeLocation));

        /// <summary>
        /// Releases the COM object behind a job; StorageJob calls this through its release callback
        /// when disposed.
        /// </summary>
        protected override void InternalReleaseOffloadJob(IOffloadJob offloadJob) => ReleaseCOMInstance(offloadJob);

        private bool RetryUntilConnected(TimeSpan connectionTimeout, IOffloadApplication2 offloadApplication, IOffloadCamera offloadCamera)
        {
            var stopwatch = Stopwatch.StartNew();
            var cameraAvailabilityState = enOffloadAvailabilityState.enOffloadAvailabilityState_enNone;

            while (stopwatch.Elapsed < connectionTimeout)
            {
                // Reset on every pass so a failed availability call doesn't leave the previous
                // pass's state behind.
                cameraAvailabilityState = enOffloadAvailabilityState.enOffloadAvailabilityState_enNone;
                // Stops early on Available or NoPath; NoPath ends the wait but still counts as not
                // connected below.
                if (offloadCamera.TryCatchStorageServerCall(Log, x => { cameraAvailabilityState = x.IsOffloadAvailable; return true; }) && (cameraAvailabilityState == enOffloadAvailabilityState_enAvailable || cameraAvailabilityState == enOffloadAvailabilityState_enNoPath))
                    break;

                // Sleeps about a millisecond between checks. With a zero timeout the loop never
                // runs and the state stays enNone, so the result is false.
                Thread.Sleep(1);
            }
            
            stopwatch.Stop();

            var isConnected = cameraAvailabilityState == enOffloadAvailabilityState_enAvailable;
            
            if (isConnected)
            {
                var storageSpaceLeftInBytes = offloadApplication.TryCatchStorageServerCall(Log, GetStorageSpaceLeftInBytes);
                Log.Developer1.Information(string.Format(ConnectedMessage, TimeSpanFormatter.Format(stopwatch.Elapsed), SizeFormatter.Format(storageSpaceLeftInBytes)));
            }
            else
                Log.Developer1.Warning(string.Format(ConnectionFailedMessage, cameraAvailabilityState));

            return isConnected;
        }

        private static ulong GetStorageSpaceLeftInBytes(IOffloadApplication2 offloadApplication)
        {
            var offloadInfo = offloadApplication.GetOffloadInfo();
            var storageSpaceLeftInBytes = offloadInfo.StorageSpaceLeftInBytes;
            // The info object is released as soon as its value is read, so no COM reference to it
            // is kept.
            ReleaseCOMInstance(offloadInfo);
            return storageSpaceLeftInBytes;
        }

        private void OnAvailabilityStateChanged(enOffloadAvailabilityState newAvailabilityState)
        {
            bool isConnected;
            lock (Synchronization)
            {
                // Only enAvailable means connected; every other state, including NoPath, counts as
                // disconnected.
                isConnected = newAvailabilityState == enOffloadAvailabilityState_enAvailable;
                // An unchanged state returns early, so ConnectedChanged fires only on transitions,
                // and it is raised after the lock is released.
                if (IsConnected == isConnected) return;

                Log.Developer1.Information(string.Format(ConnectionChangedMessage, isConnected));
                IsConnected = isConnected;
            }
            RaiseConnectedChanged(isConnected);
        }
    }
}
