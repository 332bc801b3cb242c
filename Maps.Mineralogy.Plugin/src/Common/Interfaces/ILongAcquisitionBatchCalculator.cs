/*
 * Declares how the next long-acquisition batch is picked from the pending points. Both the
 * per-batch overhead and the per-location overhead are counted, and the batch is capped at the
 * maximum size.
 */
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface ILongAcquisitionBatchCalculator
    {
        LongAcquisitionBatch FindNextBatch(
            List<LongAcquisitionPoint> longAcquisitionPoints,
            TimeSpan acquisitionOverheadPerBatch,
            TimeSpan acquisitonOverheadPerXRayLocation,
            int maxBatchSize);
    }
}
