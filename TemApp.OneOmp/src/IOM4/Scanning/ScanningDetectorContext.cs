/*
 * Wraps a scanning detector context for DetectorContextBase, exposing the underlying object as
 * Source and its pipeline output as Output. The non-generic class fixes the type to the scan
 * context interface. The releaseContext flag, true by default, passes to the base unchanged.
 */
using TemApp.OneOmp.Base;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class ScanningDetectorContext : ScanningDetectorContext<IomAcquisitionScanRCW.IScanningDetectorContext>
    {
        public ScanningDetectorContext(IomAcquisitionScanRCW.IScanningDetectorContext iomScanningDetectorContext, bool releaseContext = true)
            : base(iomScanningDetectorContext, releaseContext)
        {
        }
    }

    public partial class ScanningDetectorContext<TIOMIScanningDetectorContext> : DetectorContextBase<TIOMIScanningDetectorContext>, IScanningDetectorContext
        where TIOMIScanningDetectorContext : class, IomAcquisitionScanRCW.IScanningDetectorContext
    {
        public ScanningDetectorContext(TIOMIScanningDetectorContext iomScanningDetectorContext, bool releaseContext = true)
            : base(iomScanningDetectorContext, releaseContext)
        {
        }

        protected override object Source => IOMDetectorContext;

        /// <summary>
        /// Read from the device object on each access.
        /// </summary>
        protected override IPipelineSource Output => IOMDetectorContext.Output;
    }
}
