using System;
using Rendario.Acquisition.Storage.Applications.gen;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// The connect half of StorageServerClientMultiCamera: creates the server objects for the camera,
    /// follows its availability and waits until the server offers offloading.
    /// </summary>
    public sealed partial class StorageServerClientMultiCamera
    {
        protected override bool InternalConnect(TimeSpan connectionTimeout)
        {
            if (OffloadApplication == null)
            {
                StorageServerFactory.CreateOffloadApplication(CameraId);
                OffloadApplication = StorageServerFactory.OffloadApplication;
                OffloadCamera = StorageServerFactory.OffloadCamera;
                OffloadCameraEvents = StorageServerFactory.OffloadCameraEvents;
                OffloadCameraEvents.AvailabilityStateChanged += OnAvailabilityStateChanged;
            }

            return RetryUntilConnected(connectionTimeout, OffloadApplication, OffloadCamera);
        }
    }
}
