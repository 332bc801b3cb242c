/*
 * Pairs a LongCountPoint with the remaining dwell time calculated for it; both are fixed at
 * construction and cannot change afterwards.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    public class LongAcquisitionPoint
    {
        public TimeSpan CalculatedRemainingDwellTime { get; }

        public LongCountPoint LongCountPoint { get; }

        public LongAcquisitionPoint(LongCountPoint longCountPoint, TimeSpan calulatedRemainingDwellTime)
        {
            this.LongCountPoint = longCountPoint;
            this.CalculatedRemainingDwellTime = calulatedRemainingDwellTime;
        }
    }
}
