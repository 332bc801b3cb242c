/*
 * Declares how a long-acquisition dwell time is derived from photon counts and elapsed time.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface ILongAcquisitionDwellCalculator
    {
        TimeSpan CalculateLongAcquistionDwellTime(long photonsMeasured, long targetPhotonCount, TimeSpan timeSpentAcquiring);
    }
}
