/*
 * Capability-based variant of the Gardatra direct-detection context. Counting and fractionating
 * behaviour comes from the CapCountingFractionatingCameraContext base, built from the detector and
 * the acquisition mode. This class adds only the direct-detection members, and it keeps them in
 * local auto-properties that never touch a device. The explicit interface members forward to these
 * protected virtual members so subclasses can override them.
 */
using System;

using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.IOM4.CameraCapabilities;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.Gardatra
{
    public partial class GardatraDirectDetectionCapCameraContext :
        CapCountingFractionatingCameraContext<IIomBioQuantumCameraDetector>,
        IGardatraDirectDetectionCameraContext,
        ICountingCameraContext,
        ICameraContext,
        IFractionatingCameraContext
    {
        private event Action<string> DataAvailable;

        /// <summary>
        /// Plain stored value with no device call; it starts as null.
        /// </summary>
        protected virtual string RootStoragePath { get; set; }

        /// <summary>
        /// Starts at 1 and stores whatever is assigned, with no check against the detector's
        /// supported factors.
        /// </summary>
        protected virtual int StoredSuperResolutionFactor { get; set; } = 1;

        /// <summary>
        /// Stored locally and starts as null; nothing here converts it to an IOM form.
        /// </summary>
        protected virtual Rendario.Applications.Common.Omp.Interface.Interface.IReferenceImageSettings ReferenceImageSettings { get; set; }

        public GardatraDirectDetectionCapCameraContext(IPlatformAccess platformAccess, IIomBioQuantumCameraDetector iomCameraDetector, ICapCameraAcquisitionMode acquisitionMode)
            : base(platformAccess, iomCameraDetector, acquisitionMode)
        {
        }

        /// <summary>
        /// The event is raised through EventDispatcher.Post, and DataAvailable is read when the
        /// posted lambda runs, so an empty handler list is a no-op.
        /// </summary>
        protected void RaiseDataAvailable(string fileName)
        {
            PlatformAccess.EventDispatcher.Post(() => DataAvailable?.Invoke(fileName));
        }

        #region Interface implementations

        // IGardatraDirectDetectionCameraContext
        event Action<string> IGardatraDirectDetectionCameraContext.DataAvailable
        {
            add => DataAvailable += value;
            remove => DataAvailable -= value;
        }

        int IGardatraDirectDetectionCameraContext.StoredSuperResolutionFactor
        {
            get => StoredSuperResolutionFactor;
            set => StoredSuperResolutionFactor = value;
        }

        IReferenceImageSettings IGardatraDirectDetectionCameraContext.ReferenceImageSettings
        {
            get => ReferenceImageSettings;
            set => ReferenceImageSettings = value;
        }

        string IGardatraDirectDetectionCameraContext.RootStoragePath
        {
            get => RootStoragePath;
            set => RootStoragePath = value;
        }

        #endregion Interface implementations
    }
}
