/*
 * Builds the camera list from two sources. First, each device found as IAcquisitionFactory is
 * passed to the camera detector factory. Then available classic ICameraDetector2 cameras are
 * added. Names from the first pass are used to skip classic devices with the same name, so a
 * camera reachable both ways appears once, in its capabilities form.
 */
using Rendario.Applications.Common.Omp.Interface;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using ICameraDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.ICameraDetectorFactory;
    using IStemDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.IStemDetectorFactory;
    using IEdxDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.IEdxDetectorFactory;
    using IPixelatingDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.IPixelatingDetectorFactory;
    using IEelsDetectorFactory = Rendario.Applications.Common.Omp.Interface.Interface.IEelsDetectorFactory;
    using IomIInstrument4 = IomCoreRCW.IInstrument4;
    using IIomAcquisitionFactory = Iom4AcquisitionRCW.IAcquisitionFactory;
    using IIomCameraDetector2 = IomAcquisitionCameraRCW.ICameraDetector2;

    public sealed class CapDetectors : Detectors
    {
        public CapDetectors(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomIInstrument4 iomInstrument, ICameraDetectorFactory cameraDetectorFactory, IStemDetectorFactory stemDetectorFactory, IEdxDetectorFactory edxDetectorFactory, IPixelatingDetectorFactory pixelatingDetectorFactory, IEelsDetectorFactory eelsDetectorFactory)
            : base(disposeStack, platformAccess, instrument, iomInstrument, cameraDetectorFactory, stemDetectorFactory, edxDetectorFactory, pixelatingDetectorFactory, eelsDetectorFactory)
        {
        }

        /// <summary>
        /// The list is recomputed by GetCameraDetectors on every read of Cameras.
        /// </summary>
        protected override IEnumerable<ICameraDetector> Cameras => this.GetCameraDetectors();

        private IEnumerable<ICameraDetector> GetCameraDetectors()
        {
            IEnumerable<IIomAcquisitionFactory> iomCapDevices = this.FindDevices<IIomAcquisitionFactory>();
            // The factory returns null for hidden or unsupported devices, and those nulls are
            // dropped here.
            var detectors = iomCapDevices.Select(device => this.CameraDetectorFactory.CreateDetector(device))
                .Where(cameraDetector => cameraDetector != null)
                .ToList();
            // The names are compared with List.Contains, which is an exact, case-sensitive string
            // match.
            var createdCapCameraNames = detectors.Select(x => x.Name).ToList();

            // Exclude any cameras already created above
            detectors.AddRange(GetCameraDetectors((IIomCameraDetector2 x) =>
                x.IsAvailable() && !createdCapCameraNames.Contains(x.Name)));

            return detectors;
        }
    }
}
