/*
 * Adapts an IOM Gardatra direct-detection camera to IIomBioQuantumCameraDetector. Supported
 * super-resolution factors and file formats are fetched through CacheProperty under the property's
 * name. Contexts and tasks are chosen by BioQuantumCameraDetectorType: VersionX and Version2 both
 * cast the detector to IGardatraDirectDetectionCamera3 and use its factories, and any other value
 * throws ArgumentOutOfRangeException. The interface members drop the acquisition-mode argument and
 * delegate to protected virtual creators.
 */
using System;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using ImageFileFormat = Rendario.Applications.Common.Types.ImageFileFormat;
using IGardatraDirectDetectionCameraContext = Rendario.Applications.Common.Omp.Interface.Interface.IGardatraDirectDetectionCameraContext;
using ICameraTask = Rendario.Applications.Common.Omp.Interface.Interface.ICameraTask;

namespace TemApp.OneOmp.IOM4.Gardatra
{
    public class IomBioQuantumCameraDetector : IomCameraDetector<IGardatraDirectDetectionCamera>, IIomBioQuantumCameraDetector
    {
        // IGardatraDirectDetectionCamera
        protected virtual int[] SupportedSuperResolutionFactors => CacheProperty(() => IOMCameraDetector.SupportedSuperResolutionFactors.ToArray(), nameof(SupportedSuperResolutionFactors));

        /// <summary>
        /// Each IOM format is converted to its OMP value, and Distinct then merges repeats; for
        /// example, two IOM formats that both convert to the same OMP format give one array entry.
        /// </summary>
        protected virtual ImageFileFormat[] SupportedFileFormats => CacheProperty(() => IOMCameraDetector.SupportedFileFormats.Select(x => x.ToOmpImageFormat()).Distinct().ToArray(), nameof(SupportedFileFormats));

        public IomBioQuantumCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IGardatraDirectDetectionCamera iomCameraDetector)
            : base(disposeStack, platformAccess, instrument, iomCameraDetector, false)
        {
        }

        protected virtual IDisposable<IGardatraDirectDetectionCameraContext> CreateGardatraDirectDetectionCameraContext(BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
        {
            IGardatraDirectDetectionCameraContext gardatraDirectDetectionCameraContext;

            switch (bioQuantumCameraDetectorType)
            {
                // Both detector types fall through to the same version-3 creation path.
                case BioQuantumCameraDetectorType.VersionX:
                case BioQuantumCameraDetectorType.Version2:
                    {
                        // The COM factory call runs on COMDispatcher.Invoke, which returns the
                        // created version-3 context.
                        var gardatraDirectDetectionCameraContext3 = PlatformAccess.COMDispatcher.Invoke(() => IOMCameraDetector.As<IGardatraDirectDetectionCamera3>().CreateGardatraDirectDetectionCameraContext());
                        // releaseContext keeps its default of true, and this detector is passed in
                        // so the context can reach it.
                        gardatraDirectDetectionCameraContext = new GardatraDirectDetectionCameraContext3(PlatformAccess, this, gardatraDirectDetectionCameraContext3);
                        break;
                    }
                default:
                    // Any other value, including an integer cast to the enum that has no name,
                    // throws instead of returning a context.
                    throw new ArgumentOutOfRangeException(nameof(bioQuantumCameraDetectorType), bioQuantumCameraDetectorType, null);
            }

            return gardatraDirectDetectionCameraContext.ToDisposable();
        }

        protected virtual IDisposable<ICameraTask> CreateGardatraDirectDetectionCameraTask(BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
        {
            ICameraTask cameraTask;

            switch (bioQuantumCameraDetectorType)
            {
                case BioQuantumCameraDetectorType.VersionX:
                case BioQuantumCameraDetectorType.Version2:
                    {
                        // The task is created by a direct call on the current thread rather than
                        // through COMDispatcher.Invoke.
                        var cameraTask2 = IOMCameraDetector.As<IGardatraDirectDetectionCamera3>().CreateTask();
                        cameraTask = new CameraTask2(PlatformAccess, cameraTask2);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(bioQuantumCameraDetectorType), bioQuantumCameraDetectorType, null);
            }

            return cameraTask.ToDisposable();
        }

        /// <summary>
        /// Explicit interface members forward to the protected virtual properties, so overrides
        /// take effect through the interface as well.
        /// </summary>
        int[] IIomBioQuantumCameraDetector.SupportedSuperResolutionFactors => SupportedSuperResolutionFactors;

        ImageFileFormat[] IIomBioQuantumCameraDetector.SupportedFileFormats => SupportedFileFormats;

        /// <summary>
        /// The acquisition mode is ignored; only the detector type chooses what is created.
        /// </summary>
        IDisposable<IGardatraDirectDetectionCameraContext> IIomBioQuantumCameraDetector.CreateGardatraDirectDetectionCameraContext(ICapCameraAcquisitionMode _, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            => CreateGardatraDirectDetectionCameraContext(bioQuantumCameraDetectorType);

        IDisposable<ICameraTask> IIomBioQuantumCameraDetector.CreateGardatraDirectDetectionCameraTask(ICapCameraAcquisitionMode _, BioQuantumCameraDetectorType bioQuantumCameraDetectorType)
            => CreateGardatraDirectDetectionCameraTask(bioQuantumCameraDetectorType);
    }
}
