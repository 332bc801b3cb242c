/*
 * Acquires X-rays from a list of scan maps, one map at a time. Each batch takes up to maxBatchSize
 * locations from the current map, and each measured batch is queued on the X-ray processor.
 * IsComplete moves to the next map once the current one is finished and has no queued locations
 * left. The run ends only when every map is in that state, after which the processor is told that
 * all batches are queued.
 */
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using System;
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class BasicXRayAcquisition : BaseXRayAcquisition
    {
        private readonly IXRayProcessor xRayProcessor;
        private readonly int maxBatchSize;
        private readonly List<IScanMap> scanMaps;

        private IScanMap currentScanMap;

        public BasicXRayAcquisition(List<IScanMap> scanMaps, IXRayProcessor xRayProcessor, int maxBatchSize,
            IMineralogyLoggingService mineralogyLoggingService, IBrukerConnectionService brukerConnectionService,
            XRaySpectrum cachedXrayInfo, System.Threading.CancellationToken cancellationToken) 
            : base(mineralogyLoggingService, brukerConnectionService, cachedXrayInfo, cancellationToken)
        {
            this.xRayProcessor = xRayProcessor;
            this.maxBatchSize = maxBatchSize;
            this.scanMaps = scanMaps;
            // The list must hold at least one map; an empty list throws here.
            currentScanMap = scanMaps[0];
        }

        protected override XRayAcquisitionBatch GetNextXRayBatch()
        {
            return new XRayAcquisitionBatch(currentScanMap.GetXRayLocations(maxBatchSize), currentScanMap.EdsDwellTimeInMs);
        }

        protected override bool IsComplete()
        {
            // IsComplete advances the current map as a side effect, at most one step per call; if
            // the next map is already done, the following call moves on again.
            if (IsScanMapDone(currentScanMap))
            {
                var index = scanMaps.IndexOf(currentScanMap);

                if(scanMaps.Count > index + 1)
                {
                    currentScanMap = scanMaps[index + 1];
                }
                
            }            

            return scanMaps.TrueForAll(sm => IsScanMapDone(sm));
        }

        protected override void OnComplete()
        {
            xRayProcessor.AllBaseCountBatchesAreQueued = true;
        }

        protected override void ProcessBatchResult(ProcessingBatch processingBatch)
        {
            xRayProcessor.QueueProcessingBatch(processingBatch);
        }

        private bool IsScanMapDone(IScanMap scanMap)
        {
            return scanMap.IsComplete && scanMap.QueuedXRaysRemaining == 0;
        }
    }
}
