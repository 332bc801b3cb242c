/*
 * Estimates how long the next spectrum of a long count should dwell to reach a target photon
 * count, capped at ten seconds.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// Works out the dwell time for the next spectrum in a long count
    /// </summary>
    public class LongAcquisitionDwellCalculator : ILongAcquisitionDwellCalculator
    {
        private readonly double maxLongAcquisitionDwellTimeInSeconds = 10;

        public TimeSpan CalculateLongAcquistionDwellTime(long photonsMeasured, long targetPhotonCount, TimeSpan timeSpentAcquiring)
        {
            // No photons or no elapsed time gives no rate to extrapolate from. A target of zero or
            // less also returns zero, through the check below.
            if (photonsMeasured < 1 || timeSpentAcquiring == TimeSpan.Zero)
            {
                return TimeSpan.Zero;
            }
            if (photonsMeasured >= targetPhotonCount)
            {
                return TimeSpan.Zero;
            }

            // This value is the fraction of the target already reached. For example, 2000 of 10000
            // photons after 1 s gives 0.2, and 1 / 0.2 = 5 s, which is under the 10 s cap.
            double countsPerSecond = ((double)photonsMeasured) / (double)targetPhotonCount;
            return TimeSpan.FromSeconds(Math.Min(timeSpentAcquiring.TotalSeconds / countsPerSecond, maxLongAcquisitionDwellTimeInSeconds));
        }
    }
}
