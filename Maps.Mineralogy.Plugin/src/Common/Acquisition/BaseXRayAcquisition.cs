/*
 * Drives X-ray acquisition as a template. Run keeps asking the subclass whether work remains and
 * pulls the next batch of locations. It measures that batch on the Bruker spectrometer through
 * StartPointListMeasurementEx, then hands the spectra, the timing and the cached header spectrum
 * to the subclass as a ProcessingBatch. Subclasses supply the three abstract steps and may
 * override OnComplete, which runs once after IsComplete first returns true. The cancellation token
 * is checked at several points in the loop, so cancelling ends Run with an
 * OperationCanceledException rather than a normal return.
 */
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Maps.Mineralogy.Plugin.Services.Interfaces;


namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public abstract class BaseXRayAcquisition : IXRayAcquisition
    {
        /// <summary>
        /// Header spectrum that is placed unchanged into every ProcessingBatch; nothing here reads
        /// or modifies it.
        /// </summary>
        private readonly BrukerService.Interface.Types.XRaySpectrum cachedXrayInfo;
        private readonly IBrukerConnectionService brukerConnectionService;
        protected readonly IMineralogyLoggingService mineralogyLoggingService;
        protected readonly CancellationToken cancellationToken;

        protected BaseXRayAcquisition(IMineralogyLoggingService mineralogyLoggingService,
        IBrukerConnectionService brukerConnectionService, BrukerService.Interface.Types.XRaySpectrum cachedXrayInfo,
        CancellationToken cancellationToken)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.brukerConnectionService = brukerConnectionService;
            this.cachedXrayInfo = cachedXrayInfo;
            this.cancellationToken = cancellationToken;
        }

        protected abstract bool IsComplete();

        protected abstract XRayAcquisitionBatch GetNextXRayBatch();

        protected abstract void ProcessBatchResult(ProcessingBatch processingBatch);

        /// <summary>
        /// Before each measurement the optional tracker gets the batch size and an estimate of
        /// location count times dwell time, e.g. 200 locations at 5 ms give 1000 ms.
        /// </summary>
        public void Run(IXRayAcquisitionProgressTracker xRayAcquisitionProgressTracker = null)
        {
            while (!IsComplete())
            {
                CheckForCancellation();
                var xRayAcquisitionBatch = GetNextXRayBatch();
                
                // A missing or empty batch means the subclass has nothing ready yet while
                // IsComplete is still false, so the loop polls again every 10 ms without
                // contacting the detector.
                if(xRayAcquisitionBatch == null || xRayAcquisitionBatch.XRayLocations.Count == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }

                CheckForCancellation();
                xRayAcquisitionProgressTracker?.NextBatchGoingToStart(xRayAcquisitionBatch.XRayLocations.Count,
                    TimeSpan.FromMilliseconds(xRayAcquisitionBatch.XRayLocations.Count *
                                              xRayAcquisitionBatch.EdsDwellTimeInMs));
                var xRaySpectrums = CollectXRayBatch(xRayAcquisitionBatch, out TimeSpan xRayAcquisitionTime);

                // A null result gets exactly one more attempt, with a warning logged, and the
                // second result is used as it is.
                if (xRaySpectrums == null)
                {
                    mineralogyLoggingService.Warn("No X-ray spectra were acquired. Re-attempt will be performed.", null);
                    xRaySpectrums = CollectXRayBatch(xRayAcquisitionBatch, out xRayAcquisitionTime);
                }

                CheckForCancellation();

                var processingBatch = new ProcessingBatch(xRayAcquisitionBatch, xRaySpectrums, cachedXrayInfo);
                processingBatch.TileAcquisitionTime = xRayAcquisitionTime;

                ProcessBatchResult(processingBatch);
            }

            OnComplete();
        }

        protected virtual void OnComplete()
        {
        }

        protected void CheckForCancellation()
        {
            cancellationToken.ThrowIfCancellationRequested();
        }

        private List<BrukerService.Interface.Types.XRaySpectrum> CollectXRayBatch(XRayAcquisitionBatch xRayAcquisitionBatch, out TimeSpan batchCollectionTime)
        {
            // The Bruker call takes an explicit point count and coordinate array, so the locations
            // are copied to an array first and only their X and Y are passed on.
            var batchArray = xRayAcquisitionBatch.XRayLocations.ToArray();

            if (batchArray.Length == 0)
            {
                batchCollectionTime = TimeSpan.Zero;
                return new List<BrukerService.Interface.Types.XRaySpectrum>();
            }

            var brukerCoordinates = batchArray.Select(l => new BrukerService.Interface.Types.XRayCoordinate
            {
                X = l.XRayCoordinate.X,
                Y = l.XRayCoordinate.Y
            }).ToArray();
            
            // Wall-clock DateTime timing covers the whole blocking call, not only the dwell; the
            // dwell is cast to int, so 2.7 ms is sent as 2.
            var start = DateTime.Now;
            var xRaySpectrums = brukerConnectionService.StartPointListMeasurementEx(1,
                batchArray.Length,
                brukerCoordinates,
                (int)xRayAcquisitionBatch.EdsDwellTimeInMs);
            batchCollectionTime = DateTime.Now - start;
            return xRaySpectrums;
        }
    }
}
