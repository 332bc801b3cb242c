/*
 * Creates the two kinds of X-ray acquisition from one shared set of services. Each call builds a
 * new acquisition and passes on the caller's batch size, cached spectrum, processor and
 * cancellation token. Only the long-count acquisition also receives the dwell and batch
 * calculators and the overhead settings.
 */
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class XRayAcquisitionFactory : IXRayAcquisitionFactory
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IBrukerConnectionService brukerConnectionService;
        private readonly ILongAcquisitionDwellCalculator longAcquistionDwellCalculator;
        private readonly ILongAcquisitionBatchCalculator longAcquisitionBatchCalculator;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;

        public XRayAcquisitionFactory(IMineralogyLoggingService mineralogyLoggingService, IBrukerConnectionService brukerConnectionService, ILongAcquisitionDwellCalculator longAcquistionDwellCalculator, ILongAcquisitionBatchCalculator longAcquisitionBatchCalculator, IMineralogyPluginSettingsService mineralogyPluginSettingsService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.brukerConnectionService = brukerConnectionService;
            this.longAcquistionDwellCalculator = longAcquistionDwellCalculator;
            this.longAcquisitionBatchCalculator = longAcquisitionBatchCalculator;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
        }

        /// <summary>
        /// The basic acquisition takes the scan maps and no dwell value.
        /// </summary>
        public IXRayAcquisition CreateBasicXrayAcquisition(List<ScanMapping.IScanMap> scanMaps, int maxBatchSize, XRaySpectrum cachedXrayInfo, IXRayProcessor xRayProcessor, CancellationToken cancellationToken)
        {
            return new BasicXRayAcquisition(scanMaps, xRayProcessor, maxBatchSize, mineralogyLoggingService, brukerConnectionService, cachedXrayInfo, cancellationToken);
        }

        public IXRayAcquisition CreateLongCountAcquisition(int maxBatchSize, double edsDwellInMs,  XRaySpectrum cachedXrayInfo, IXRayProcessor xRayProcessor, CancellationToken cancellationToken)
        {
            // Both overhead TimeSpans are read from the settings when this method runs and then
            // copied into the acquisition, so later settings changes do not affect an acquisition
            // already created. The edsDwellInMs value becomes the first-pass dwell from which each
            // point's remaining dwell is estimated.
            return new LongCountXRayAcquisition(xRayProcessor, maxBatchSize, edsDwellInMs, longAcquistionDwellCalculator, longAcquisitionBatchCalculator, mineralogyPluginSettingsService.Settings.BrukerAcquisitionOverheadForBatch, mineralogyPluginSettingsService.Settings.BrukerAcquisitionOverheadPerXrayLocation, mineralogyLoggingService, brukerConnectionService, cachedXrayInfo, cancellationToken);
        }
    }
}
