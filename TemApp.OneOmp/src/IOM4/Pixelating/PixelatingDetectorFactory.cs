/*
 * Creates pixelating detectors from underlying detector objects and keeps at most one per detector
 * name. An object that is not both scan-synchronizable and a version-2 detector is logged and
 * yields null. Otherwise the detector already registered under that name is returned, or a new one
 * is built and registered.
 */
namespace TemApp.OneOmp.IOM4.Pixelating
{
    using Rendario.Applications.Common.Omp.Interface;

    using Rendario.Applications.Common.Omp.Interface.Interface;

    using IomAcquisitionCoreRCW;

    using IomAcquisitionScanRCW;

    using TemApp.Core.Utilities.Extensions;

    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Interfaces;

    public class PixelatingDetectorFactory : DetectorFactoryBase<IPixelatingDetector>, IPixelatingDetectorFactory
    {
        public PixelatingDetectorFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument)
            : base(disposeStack, platformAccess, instrument)
        {
        }

        protected override IPixelatingDetector CreateDetector(object iomDetector)
        {
            // Both interfaces must be on the same object. For example, an IDetector2 that is not
            // IScanSynchronizable is ignored, and so is a null input.
            if (!(iomDetector is IScanSynchronizable scanSynchronizable) || !(scanSynchronizable is IDetector2 detector2))
            {
                Log.Developer2.Information("CreatePixelatingDetector", $"Ignored detector: {iomDetector}");
                return null;
            }

            // Looking up by name first means a repeated call for a detector seen before returns
            // the existing instance.
            var ret = GetDetector(detector2.Name);
            if (ret != null)
            {
                return ret;
            }

            // The new detector receives only the dispose stack and the scan-synchronizable object,
            // then is registered under its name.
            ret = new PixelatingDetector(DisposeStack, scanSynchronizable);
            AddDetector(detector2.Name, ret);
            return ret;
        }
    }
}
