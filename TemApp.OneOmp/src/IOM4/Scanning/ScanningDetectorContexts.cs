/*
 * Keeps a detector-context collection in step with its acquisition counterpart. Adding a context
 * appends the wrapper to the local list and the underlying object to the device collection.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class ScanningDetectorContexts : ScanningDetectorContextsBase<IomAcquisitionScanRCW.IScanningDetectorContextCollection>
    {
        public ScanningDetectorContexts(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomAcquisitionScanRCW.IScanningDetectorContextCollection iomScanningDetectorContexts)
            : base(disposeStack, platformAccess, iomScanningDetectorContexts)
        {
        }

        protected override void Add(IScanningDetectorContext scanningDetectorContext)
        {
            Contexts.Add(scanningDetectorContext);
            // The cast requires the context's IOMSource to be the scan context interface.
            IOMScanningDetectorContexts.Add((IomAcquisitionScanRCW.IScanningDetectorContext)scanningDetectorContext.IOMSource);
        }
    }
}
