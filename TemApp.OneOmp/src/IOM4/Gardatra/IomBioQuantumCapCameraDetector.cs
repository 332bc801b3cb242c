/*
 * Capability-based implementation of IIomBioQuantumCameraDetector, built on IomCapCameraDetector
 * and an IAcquisitionFactory. It reports empty lists of super-resolution factors and file formats.
 * Contexts and tasks are built from the acquisition mode passed in, and the detector type is
 * accepted but never read, so every type value gives the same kind of object. The public interface
 * methods delegate to protected virtual creators that subclasses can override.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.CameraCapabilities;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

using Iom4AcquisitionRCW;


namespace TemApp.OneOmp.IOM4.Gardatra
{
    public class IomBioQuantumCapCameraDetector : IomCapCameraDetector, IIomBioQuantumCameraDetector
    {
        /// <summary>
        /// Array.Empty returns a zero-length array, so callers see no supported factors.
        /// </summary>
        public int[] SupportedSuperResolutionFactors => Array.Empty<int>();

        public ImageFileFormat[] SupportedFileFormats => Array.Empty<ImageFileFormat>();

        public IomBioQuantumCapCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IAcquisitionFactory iomAcquisitionFactory)
            : base(disposeStack, platformAccess, instrument, iomAcquisitionFactory)
        {
        }

        protected virtual IDisposable<IGardatraDirectDetectionCameraContext> CreateBioQuantumContext(ICapCameraAcquisitionMode cameraAcquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
        {
            // The context receives this detector and the caller's acquisition mode;
            // bioQuantumCameraDetectorType has no effect here.
            return new GardatraDirectDetectionCapCameraContext(PlatformAccess, this, cameraAcquisitionMode).ToDisposable();
        }

        protected virtual IDisposable<ICameraTask> CreateBioQuantumCameraTask(ICapCameraAcquisitionMode acquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
        {
            // The task is built from the platform and acquisition mode alone; unlike the context,
            // it is not given this detector.
            return new CapCameraTask(PlatformAccess, acquisitionMode).ToDisposable();
        }

        #region Interface implementation

        /// <summary>
        /// Public, not explicit, so these methods can also be called directly on the class.
        /// </summary>
        public IDisposable<IGardatraDirectDetectionCameraContext> CreateGardatraDirectDetectionCameraContext(ICapCameraAcquisitionMode acquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            => CreateBioQuantumContext(acquisitionMode, bioQuantumCameraDetectorType);

        public IDisposable<ICameraTask> CreateGardatraDirectDetectionCameraTask(ICapCameraAcquisitionMode acquisitionMode, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            => CreateBioQuantumCameraTask(acquisitionMode, bioQuantumCameraDetectorType);

        #endregion Interface implementation
    }
}
