using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    /// <summary>
    /// Acquires the extra-long X-ray counts for points queued by the long count manager, batching
    /// them by estimated remaining dwell so each batch shares one dwell time per spectrum.
    /// </summary>
    public class LongCountXRayAcquisition : BaseXRayAcquisition
    {
        private readonly IXRayProcessor xRayProcessor;
        private readonly int maxBatchSize;
        private readonly double firstPassEdsDwellInMs;
        private readonly ILongAcquisitionDwellCalculator longAcquistionDwellCalculator;
        private readonly ILongAcquisitionBatchCalculator longAcquisitionBatchCalculator;
        private readonly TimeSpan brukerAcquisitionOverheadForBatch;
        private readonly TimeSpan brukerAcquisitionOverheadPerXrayLocation;

        public LongCountXRayAcquisition(IXRayProcessor xRayProcessor,
            int maxBatchSize,
            double firstPassEdsDwellInMs,
            ILongAcquisitionDwellCalculator longAcquistionDwellCalculator,
            ILongAcquisitionBatchCalculator longAcquisitionBatchCalculator,
            TimeSpan brukerAcquisitionOverheadForBatch,
            TimeSpan brukerAcquisitionOverheadPerXrayLocation,
            IMineralogyLoggingService mineralogyLoggingService,
           IBrukerConnectionService brukerConnectionService, XRaySpectrum cachedXrayInfo, CancellationToken cancellationToken)
            :base(mineralogyLoggingService, brukerConnectionService, cachedXrayInfo, cancellationToken)
        {
            this.xRayProcessor = xRayProcessor;
            this.maxBatchSize = maxBatchSize;
            this.firstPassEdsDwellInMs = firstPassEdsDwellInMs;
            this.longAcquistionDwellCalculator = longAcquistionDwellCalculator;
            this.longAcquisitionBatchCalculator = longAcquisitionBatchCalculator;
            this.brukerAcquisitionOverheadForBatch = brukerAcquisitionOverheadForBatch;
            this.brukerAcquisitionOverheadPerXrayLocation = brukerAcquisitionOverheadPerXrayLocation;
        }

        protected override XRayAcquisitionBatch GetNextXRayBatch()
        {
            //fetch all long count acquiton points that need to be measured
            List<LongCountPoint> longCountPoints = xRayProcessor.EdsLongCountManager.LongCountPointsToBeAcquired.Values.ToList();
            // Returning null signals no batch is ready yet; completion is decided separately by
            // IsComplete, since base-count processing may still add points.
            if (longCountPoints.Count == 0) return null;

            //build list of long count points with attached estimation of time to dwell at that point until target counts is reached
            List<LongAcquisitionPoint> longCountPointsWithDwellEstimation = BuildLongAcquisitionsPoints(longCountPoints);

            //calculate the next batch according to how many long count points have remaining time after normal count point acquisition
            LongAcquisitionBatch nextBatch = longAcquisitionBatchCalculator.FindNextBatch(longCountPointsWithDwellEstimation, brukerAcquisitionOverheadForBatch, brukerAcquisitionOverheadPerXrayLocation, maxBatchSize);

            //Transform the result into an XRayAcquisitionBatch and return that
            return new XRayAcquisitionBatch(RemoveLongAcquisitonBatchFromQueue(xRayProcessor, nextBatch), nextBatch.DwellTimePerSpectrum.TotalMilliseconds);
        }

        protected override bool IsComplete()
        {
            // Both conditions are needed: an empty queue alone is not completion while base-count
            // processing can still enqueue more long count points.
            return !xRayProcessor.IsBaseCountStillProcessing && xRayProcessor.EdsLongCountManager.LongCountPointsToBeAcquired.IsEmpty;
        }

        protected override void ProcessBatchResult(ProcessingBatch processingBatch)
        {
            // Results go to the long count processing path, not the base-count one.
            xRayProcessor.QueueLongCountProcessingBatch(processingBatch);
        }

        /// <summary>
        /// Applies a calculation to each long count point for estimating the time to be dewlled at that point for
        /// the remainder of the dwell time that is specified in the mineralogy settings.
        /// </summary>
        private List<LongAcquisitionPoint> BuildLongAcquisitionsPoints(List<LongCountPoint> longCountPoints)
        {
            List<LongAcquisitionPoint> result = new List<LongAcquisitionPoint>();
            // The log text is built across all points and written once, so one log entry lists the
            // whole pass.
            string logInfo = "Long count acquisiton points:\n\n";

            foreach(LongCountPoint longCountPoint in longCountPoints)
            {
                // The estimate is based on counts already gathered during the first-pass dwell,
                // measured against the target photon count.
                TimeSpan dwellTimeEstimation = longAcquistionDwellCalculator.CalculateLongAcquistionDwellTime(longCountPoint.TotalCounts, longCountPoint.TargetPhotonCount, TimeSpan.FromMilliseconds(firstPassEdsDwellInMs));
                result.Add(new LongAcquisitionPoint(longCountPoint, dwellTimeEstimation));
                logInfo += $"({longCountPoint.Position.X}, {longCountPoint.Position.Y})" +
                           $" | dwell: {firstPassEdsDwellInMs}ms" +
                           $" | Counts: {longCountPoint.TotalCounts}" +
                           $" | calculated remaining time: {dwellTimeEstimation.TotalMilliseconds}ms\n";
            }

            mineralogyLoggingService.Info(logInfo);
            return result;
        }

        /// <summary>
        /// Takes the batch calculated by longCountAcquistionCalculator and removes the long count points from the 
        /// xray processors' collection of points to be acquired then returns the rmeoved 
        /// XrayLocations to be acquired
        /// </summary>
        private List<XRayLocation> RemoveLongAcquisitonBatchFromQueue(IXRayProcessor xRayProcessor, LongAcquisitionBatch longAcquisitionBatch)
        {
            List<XRayLocation> result = new List<XRayLocation>();

            foreach (LongAcquisitionPoint longAcquistionPoint in longAcquisitionBatch.LongAcquistionPoints)
            {
                // TryRemove skips points already removed elsewhere, so the returned list can be
                // shorter than the batch.
                if (xRayProcessor.EdsLongCountManager.LongCountPointsToBeAcquired.TryRemove(longAcquistionPoint.LongCountPoint.XrayIndex, out LongCountPoint removedPoint))
                {
                    result.Add(removedPoint.Location);
                }
            }

            //validate removed points count against
            //the long acquisiton batch to ensure
            //consistency
            int removedPointCount = result.Count;
            int longAcquistionBatchPointCount = longAcquisitionBatch.LongAcquistionPoints.Count;
            // A mismatch is only logged; the batch still proceeds with whatever locations were
            // actually dequeued.
            if (removedPointCount != longAcquistionBatchPointCount)
            {
                mineralogyLoggingService.Error($"Failed to dequeue all measured points in next long acquisiton batch from xray processor collection. Expected {longAcquistionBatchPointCount}, Dequeued: {removedPointCount}", null);
            }

            return result;
        }

    }
}
