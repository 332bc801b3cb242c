using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// A group of points acquired together, each with the same dwell time.
    /// </summary>
    public class LongAcquisitionBatch
    {
        private readonly List<LongAcquisitionPoint> points = new List<LongAcquisitionPoint>();
        private readonly int maxBatchSize;

        public TimeSpan DwellTimePerSpectrum { get; }

        public IReadOnlyCollection<LongAcquisitionPoint> LongAcquistionPoints => points;

        private static TimeSpan MinimumHardwareEdsDwellTime => TimeSpan.FromMilliseconds(1.0);

        public LongAcquisitionBatch(TimeSpan dwellTime, int maxBatchSize)
        {
            this.maxBatchSize = maxBatchSize;

            // Dwell is clamped to at least 1 ms, so a zero or negative remaining time still gives
            // a valid hardware dwell.
            this.DwellTimePerSpectrum = TimeSpan.FromMilliseconds(Math.Max(dwellTime.TotalMilliseconds, MinimumHardwareEdsDwellTime.TotalMilliseconds));
        }

        public void AddLongAcquisitionPoint(LongAcquisitionPoint longAcquisitionPoint)
        {
            // Points beyond the maximum are silently dropped.
            if (points.Count < maxBatchSize)
            {
                points.Add(longAcquisitionPoint);
            }
        }

        public bool IsFull => points.Count >= maxBatchSize;

        public TimeSpan GetTotalExcessiveAcquistionTime()
        {
            TimeSpan totalExcessiveAcquisitionTime = TimeSpan.Zero;
            foreach (LongAcquisitionPoint point in points)
            {
                // Time wasted per point: with a 3 s dwell and a point needing 2 s, 1 s is excess.
                totalExcessiveAcquisitionTime += (this.DwellTimePerSpectrum - point.CalculatedRemainingDwellTime);
            }

            return totalExcessiveAcquisitionTime;
        }

        public TimeSpan GetTotalAcquistionTime()
        {
            // note that if we did the last batch, the batch will still contain all the points that were missing
            // so if we went to 20 seconds, but we only needed 3 seconds for those points,
            // total acquisition time will be the time of the dwell for the points left in the batch.

            int numberOfPointsInCurrentBatch = Math.Min(points.Count, maxBatchSize);

            // For example, 4 points at 2.5 s dwell give 10 s.
            return TimeSpan.FromSeconds(this.DwellTimePerSpectrum.TotalSeconds * numberOfPointsInCurrentBatch);
        }
    }
}
