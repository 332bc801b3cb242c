/*
 * Builds a spectrum from its channel counts and calibration values, and works out the total count
 * once at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public partial class Spectrum
    {
        /// <summary>
        /// The counts are copied into a long array, which Add then accumulates into in place.
        /// </summary>
        public Spectrum(IEnumerable<long> channelCounts, double beamKeV, double energyPerChannelKeV, double? mnFwhmKv,
            int zeroPeakChannelOffset, double? liveTime, double? realTime, double zeroPeakEnergyOffsetKeV)
        {
            long[] counts = channelCounts.ToArray();
            ChannelCounts = counts;
            // Enumerable.Sum over longs is checked, so a total beyond long.MaxValue throws
            // OverflowException instead of wrapping.
            TotalCounts = counts.Sum();
            BeamKeV = beamKeV;
            EnergyPerChannelKeV = energyPerChannelKeV;
            MnFWHMKv = mnFwhmKv;
            ZeroPeakChannelOffset = zeroPeakChannelOffset;
            LiveTime = liveTime;
            RealTime = realTime;
            ZeroPeakEnergyOffsetKeV = zeroPeakEnergyOffsetKeV;
            // This call comes last so that it sees every property already assigned.
            InitializeSpectrumForClassification();
        }
    }
}
