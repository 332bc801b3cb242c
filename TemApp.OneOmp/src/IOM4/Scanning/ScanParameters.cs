/*
 * Wraps an acquisition scan-parameter object for ScanParametersBase and forwards the scan pattern
 * and end position straight to it. The constructor builds the detector-context collection from the
 * same object viewed as a detector selection. The parameters and their contexts therefore share
 * one underlying object, which IOMSource also exposes.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.Scanning;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Scanning;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Applications.Common.Logging;

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class ScanParameters : ScanParametersBase<IomAcquisitionScanRCW.IScanParameters>
    {
        protected override IScanningDetectorContexts ScanningDetectorContexts { get; }

        public ScanParameters(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomAcquisitionScanRCW.IScanParameters iomScanParameters)
            : base(disposeStack, platformAccess, iomScanParameters)
        {
            // The object is cast with As, and the result's ScanningDetectorContexts is read at
            // once, so the object must also implement IDetectorSelection.
            ScanningDetectorContexts = new ScanningDetectorContexts(DisposeStack, PlatformAccess, iomScanParameters.As<IomAcquisitionScanRCW.IDetectorSelection>().ScanningDetectorContexts);
        }

        protected override object IOMSource => IOMScanParameters;

        protected override void SetScanPattern(IPattern pattern)
        {
            IOMScanParameters.SetScanPattern(pattern);
        }

        protected override void SetEndPosition(ScanPosition endPosition)
        {
            IOMScanParameters.SetEndPosition(endPosition);
        }
    }
}
