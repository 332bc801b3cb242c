/*
 * Builds STEM detector wrappers from device objects and reuses them by name. CreateDetector
 * returns null for anything that is not a STEM detector. It returns the wrapper already registered
 * under the device's name when there is one. Otherwise it creates a multi-segment or plain wrapper
 * and registers it before returning it.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.MultiSegment;
using TemApp.OneOmp.IOM4.Scanning;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.IOM4.Stem
{
    public class StemDetectorFactory : DetectorFactoryBase<IStemDetector>, IStemDetectorFactory
    {
        public StemDetectorFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument)
            : base(disposeStack, platformAccess, instrument)
        {
        }

        protected override IStemDetector CreateDetector(object iomDetector)
        {
            if (!(iomDetector is IomAcquisitionStemRCW.IStemDetector stemDetector))
            {
                // Non-STEM devices are logged and skipped with null rather than an exception.
                Log.Developer2.Information("CreateStemDetector", $"Ignored camera: {iomDetector}");
                return null;
            }

            // The name lookup comes before the type checks, so a second device reporting the same
            // name gets the first wrapper.
            var ret = GetDetector(stemDetector.Name);
            if (ret != null)
                return ret;

            switch (stemDetector)
            {
                // This case must stay above default, since a multi-segment device is also an
                // IStemDetector.
                case IomAcquisitionStemRCW.IMultiSegmentStemDetector multiSegment:
                    ret = new MultiSegmentStemDetector(DisposeStack, PlatformAccess, this.Instrument, multiSegment);
                    break;
                default:
                    ret = new StemDetector(DisposeStack, PlatformAccess, this.Instrument, stemDetector);
                    break;
            }

            AddDetector(stemDetector.Name, ret);
            return ret;
        }
    }
}
