/*
 * Runs a nav-camera acquisition on the Phenom and adds the resulting picture to the project as a
 * navigation image. The constructor hooks lock and connection change events to UpdateCanStart, so
 * CanStart follows whether the microscope is connected and the system is unlocked. When the base
 * engine starts the job with microscope access, the image is grabbed, written to a temporary TIFF,
 * and handed to the image data service with its stage position and field of view. The temporary
 * file is then removed.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Job_engines.Base;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using PhenomWorld.Net;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Implements a job engine responsible for controlling a nav-cam image acquisition.
    /// </summary>
    public class NavCamJobEngine : OnlineJobEngine
    {
        private readonly ISystemLockService systemLockService;
        private readonly IImageDataService imageDataService;

        /// <inheritdoc />
        public override bool UsesMicroscope => true;

        /// <inheritdoc />
        public override bool SupportsStop => false;

        /// <inheritdoc />
        protected override string JobEngineDescription => "Phenom nav camera acquisition job";

        #region Constructor(s)

        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "systemLock is provided by DI.")]
        public NavCamJobEngine(IPhenomMicroscopeManager phenomMicroscopeManager,
            ISystemLockService systemLockService, IImageDataService imageDataService, IThreadPoolWrapper threadPoolWrapper)
            : base(threadPoolWrapper, new Guid("{BCA1D20F-8C17-4D29-9612-B8446EF62D14}"), phenomMicroscopeManager)
        {
            this.systemLockService = systemLockService;
            this.imageDataService = imageDataService;
            // Both handlers recompute CanStart, and the direct call after them sets its value
            // before either event has fired.
            systemLockService.IsLockedChanged += (_, __) => UpdateCanStart();
            phenomMicroscopeManager.IsConnectedChanged += (_, __) => UpdateCanStart();
            UpdateCanStart();
        }

        #endregion

        #region IJobEngine implementation

        /// <inheritdoc />
        public override bool CanServeJob(IJob job) => job is NavCamJob;

        /// <inheritdoc />
        protected override void StartCurrentJobWithMicroscopeAccess()
        {
            CurrentActivityDescription = "Getting a NavCam image...";
            var image = phenomMicroscopeManager.GrabNavCam(this);

            // Save the image to a temporary file.
            var tempPath = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Guid.NewGuid().ToString(), "tiff"));

            // The file name is a fresh GUID with a .tiff extension, so any file already at that
            // path is removed before saving.
            if (File.Exists(tempPath))
                File.Delete(tempPath);

            try
            {
                // The saved file holds image.Image, while the field of view below is taken from
                // FullImage dimensions.
                ImageIO.Save(image.Image, tempPath);

                // Calculate the FOV based on metadata.
                var width = image.Metadata.PixelSize.Width * image.FullImage.Width;
                // Field of view is pixel size times pixel count. For example, 2e-6 m times 1024 px
                // gives 2.048e-3 m across. Position and both extents are passed in meters.
                var height = image.Metadata.PixelSize.Height * image.FullImage.Height;

                // Add the image to project.
                imageDataService.AddNavigationImageToProject(tempPath, "NavCam", new Position(Length.FromMeters(image.Metadata.Position.X),
                    Length.FromMeters(image.Metadata.Position.Y)), Length.FromMeters(width), Length.FromMeters(height));
            }
            finally
            {
                // Runs even when saving or adding fails, so the temporary file does not stay
                // behind; any exception still reaches the caller.
                if (File.Exists(tempPath))
                    File.Delete(tempPath);
            }
        }

        /// <inheritdoc />
        public override bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> errorTuple)
        {
            // No error details are given: the tuple stays null and the result depends only on the
            // job type.
            errorTuple = default;
            return CanServeJob(job);
        }

        /// <summary>
        /// Starting is allowed only while the Phenom is connected and no system lock is held.
        /// </summary>
        private void UpdateCanStart() => CanStart = phenomMicroscopeManager.IsConnected && !systemLockService.IsLocked;

        /// <inheritdoc />
        public override void Stop()
        { }

        #endregion
    }
}
