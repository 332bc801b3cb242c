/*
 * Extends the scanning detector with STEM-specific contexts. The virtual creator runs the device
 * call on the COM dispatcher at Send priority and wraps the result in a StemDetectorContext. The
 * explicit IStemDetector.CreateContext calls that creator inside COMUtils.Try with
 * ScanningDetectorException.
 */
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.MultiSegment;
using TemApp.OneOmp.IOM4.Scanning;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Applications.Common.Logging;

namespace TemApp.OneOmp.IOM4.Stem
{
    public class StemDetector : ScanningDetector<IomAcquisitionStemRCW.IStemDetector>, IStemDetector
    {
        public StemDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionStemRCW.IStemDetector iomStemDetector)
            : base(disposeStack, platformAccess, instrument, iomStemDetector)
        {
        }

        protected virtual IStemDetectorContext CreateStemDetectorContext()
            => new StemDetectorContext(PlatformAccess.COMDispatcher.Invoke(() => IOMStemDetector.CreateContext(), DispatcherPriority.Send));

        /// <summary>
        /// Subclasses change what is produced by overriding CreateStemDetectorContext; this member
        /// only adds the COMUtils.Try wrapper.
        /// </summary>
        IStemDetectorContext IStemDetector.CreateContext()
            => COMUtils.Try(CreateStemDetectorContext, typeof(ScanningDetectorException));
    }
}
