using Rendario.Acquisition.Storage.Applications.gen;
using TemApp.Core.Utilities.Extensions;
using static TemApp.Core.Utilities.Extensions.COMUtils;
using StorageServerWrapper.Shared.Interfaces;

namespace StorageServerWrapper.Shared
{
    /// <summary>
    /// Creates access to a multi camera storage server instance
    /// </summary>
    public sealed class StorageServerFactoryMultiCamera : IStorageServerFactoryMultiCamera
    {
        /// <summary>
        /// <see cref="IOffloadApplication2"/>
        /// </summary>
        public IOffloadApplication2 OffloadApplication { get; private set; }

        /// <summary>
        /// <see cref="_IOffloadCameraEvents_Event"/>
        /// </summary>
        public _IOffloadCameraEvents_Event OffloadCameraEvents { get; private set; }

        public IOffloadCamera OffloadCamera { get; private set; }

        /// <summary>
        /// Create <see cref="IOffloadApplication2"/> instance and camera
        /// </summary>
        public void CreateOffloadApplication(string cameraId)
        {
            var offloadApplication = new OffloadApplication2Class();
            // The camera comes from the application instance, and the cast gives access to its
            // event interface.
            var offloadCamera = (OffloadCamera)offloadApplication.GetCamera(cameraId);
            OffloadCamera = offloadCamera;
            OffloadApplication = offloadApplication;
            OffloadCameraEvents = offloadCamera;
        }

        /// <summary>
        /// Release underlying COM object
        /// </summary>
        public void ReleaseOffloadApplication()
        {
            // The application and the camera are released separately because each holds its own
            // COM reference.
            ReleaseCOMInstance(OffloadApplication);
            ReleaseCOMInstance(OffloadCamera);
            OffloadApplication = null;
            OffloadCameraEvents = null;
            OffloadCamera = null;
        }
    }
}
