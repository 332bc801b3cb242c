/*
 * Acquires a single snapshot on the Phenom at a chosen or current stage position and adds it to
 * the project. As in the nav-cam engine, the constructor hooks lock and connection events so
 * CanStart is true only when the microscope is connected and unlocked. A run takes the system lock
 * for its whole length, checks that the microscope is under SEM, applies default acquisition
 * parameters, grabs the image, and registers it with its mode, position, field width and scan
 * rotation.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Job_engines.Base;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Implements a job engine responsible for controlling a snapshot acquisition.
    /// </summary>
    public class SnapshotJobEngine : OnlineJobEngine
    {
        private readonly ISystemLockService systemLockService;
        private readonly IImageDataService imageDataService;

        /// <inheritdoc />
        public override bool UsesMicroscope => true;

        /// <inheritdoc />
        public override bool SupportsStop => false;

        /// <inheritdoc />
        protected override string JobEngineDescription => "Phenom snapshot acquisition job";

        #region Constructor(s)

        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "systemLock is provided by DI.")]
        public SnapshotJobEngine(IPhenomMicroscopeManager phenomMicroscopeManager,
            ISystemLockService systemLockService, IImageDataService imageDataService, IThreadPoolWrapper threadPoolWrapper)
            : base(threadPoolWrapper, new Guid("{5390986B-DC97-439A-9CE5-33670A46CF35}"), phenomMicroscopeManager)
        {
            this.systemLockService = systemLockService;
            this.imageDataService = imageDataService;
            systemLockService.IsLockedChanged += (_, __) => UpdateCanStart();
            phenomMicroscopeManager.IsConnectedChanged += (_, __) => UpdateCanStart();
            // Sets CanStart before either event fires; the handlers keep it current afterwards.
            UpdateCanStart();
        }

        #endregion

        private void UpdateCanStart() => CanStart = phenomMicroscopeManager.IsConnected && !systemLockService.IsLocked;

        #region IJobEngine implementation

        /// <inheritdoc />
        public override bool CanServeJob(IJob job) => job is SnapshotJob;

        /// <inheritdoc />
        protected override void StartCurrentJobWithMicroscopeAccess()
        {
            // CanServeJob accepts only SnapshotJob, so the cast is expected to succeed for jobs
            // routed to this engine.
            var job = CurrentJob as SnapshotJob;

            CurrentActivityDescription = "Acquiring snapshot...";

            var acquisitionParameters = new PhenomAcquisitionParameters();

            // Lock the MMM lock.
            using var lockClearer = systemLockService.Lock(this);

            // Checked before any settings are applied, so a microscope that is not under SEM is
            // left unchanged.
            phenomMicroscopeManager.ThrowIfNotUnderSem();

            phenomMicroscopeManager.ApplyMicroscopeSettings(acquisitionParameters);

            // A job without a stage position is taken at wherever the stage currently is.
            var stgPos = job.StagePosition ?? phenomMicroscopeManager.CurrentStagePosition;
            // Rotation is read before the grab and passed along with the image.
            var rotation = phenomMicroscopeManager.ScanRotationAngle;
            var path = phenomMicroscopeManager.GrabImage(this, stgPos, acquisitionParameters);

            // Add to project.
            if (!string.IsNullOrEmpty(path))
            {
                // An empty or null path from the grab adds nothing, and the job ends without
                // error. The field width is converted from the parameters' Hfw in meters.
                imageDataService.AddSnapshotToProject(path, phenomMicroscopeManager.CurrentMode, stgPos,
                    Length.FromMeters(acquisitionParameters.Hfw), rotation, userSelectedFilePath: false);
            }
        }

        /// <inheritdoc />
        public override bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> errorTuple)
        {
            // The error tuple is always left null, and acceptance depends only on the job type.
            errorTuple = default;
            return CanServeJob(job);
        }

        /// <inheritdoc />
        public override void Stop()
        { }

        #endregion
    }
}
