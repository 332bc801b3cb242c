using System;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public static class SpectrumExtensions
    {
        public static ISpectrum AsISpectrum(this ISpectrumForClassification<long> src)
        {
            // Throws InvalidOperationException when MnFWHMKv, LiveTime or RealTime is null. The
            // energy offset is derived from the channel offset; for example, offset 5 at 0.01 keV
            // per channel gives -0.05 keV.
            return new Spectrum(src.Points, src.BeamKeV, src.EnergyPerChannelKeV, src.MnFWHMKv.Value,
                src.ZeroPeakChannelOffset, src.LiveTime.Value, src.RealTime.Value,
                -src.ZeroPeakChannelOffset * src.EnergyPerChannelKeV);
        }

        /// <summary>
        /// Gets the energy for a given channel on the detector for the given spectrum (kV)
        /// </summary>
        /// <param name="s"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static double GetChannelEnergyKv(this ISpectrumBase s, int channel)
        {
            return GetChannelEnergyKv(s, (double)channel);
        }

        /// <summary>
        /// Channel energy is counted from the zero peak channel; for example, channel 15 with
        /// offset 5 at 0.01 keV per channel is 0.1 keV.
        /// </summary>
        public static double GetChannelEnergyKv(this ISpectrumBase s, double fractionalChannel)
        {
            var channelFromZero = fractionalChannel - s.ZeroPeakChannelOffset;
            return s.EnergyPerChannelKeV * channelFromZero;
        }
        public static int GetNearestChannel(this ISpectrumBase s, double desiredEnergyKv)
        {
            var firstChannelEnergy = s.GetChannelEnergyKv(0);
            var lastChannelEnergy = s.GetChannelEnergyKv(s.NumChannels - 1);
            
            if(desiredEnergyKv <= firstChannelEnergy)
                return 0;

            if (desiredEnergyKv >= lastChannelEnergy)
                return s.NumChannels - 1;
            
            // proportion of the way through the collection
            return (int)Math.Round((desiredEnergyKv - firstChannelEnergy) / (lastChannelEnergy - firstChannelEnergy) * (s.NumChannels - 1), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Summates all of the counts in the zero peak region of this spectrum
        ///
        /// Uses the assumption that the zero peak width is exactly twice the peak's distance from the left hand edge of
        /// the spectrum.
        ///
        /// Use with caution? The original spectrum is apparently not a great model, so we will reduce all zero photon
        /// counts to a decaying exponential as part of our approach to normalisation
        /// </summary>
        /// <param name="spectrum"></param>
        /// <returns></returns>
        public static long ZeroPeakPhotonCount(this ISpectrum spectrum)
        {
            if (spectrum is null) throw new ArgumentNullException(nameof(spectrum), "Cannot be null");

            if (spectrum.ZeroPeakChannelOffset <= 0)
                return 0;

            var channelCounts = spectrum.ChannelCounts;
            if (channelCounts.All(o => o <= 0))
                return 0;

            var channelStart = EstimateZeroPeakChannelStartChannel(spectrum);

            // The peak is assumed to be symmetric about the offset; for example, offset 10 with
            // start 3 gives a width of 17, so channels 0 through 16 are summed.
            var zeroPeakChannelWidth = spectrum.ZeroPeakChannelOffset + (spectrum.ZeroPeakChannelOffset - channelStart);

            return channelCounts.Take(zeroPeakChannelWidth).Sum();
        }

        /// <summary>
        /// Returns the highest channel at which the tail from that channel up to the offset holds
        /// more than the given fraction of the counts below the offset. If no such channel is
        /// found, it returns 0.
        /// </summary>
        public static int EstimateZeroPeakChannelStartChannel(this ISpectrum spectrum, double percentageOfZeroPeak = 0.99)
        {
            if (spectrum is null) throw new ArgumentNullException(nameof(spectrum), "Cannot be null");
            if (percentageOfZeroPeak < 0 || percentageOfZeroPeak > 1) throw new ArgumentOutOfRangeException(nameof(percentageOfZeroPeak), "Must be between 0-1");

            if (spectrum.ZeroPeakChannelOffset <= 0)
                return 0; // negative or zero peak offset means probably a low voltage spectrum already in no zero peak state, and zero peak count is zero.

            var channelToStart = 0; // By default to 99% the zero peak includes from channel 0 to 2 * zeroPeakOffset
            
            var half = spectrum.ChannelCounts.Take(spectrum.ZeroPeakChannelOffset).ToArray();
            var total = half.Sum();
            // The loop stops before channel 0. If the counts below the offset are all zero, the
            // ratio is NaN, nothing is chosen, and the result is 0.
            for (var ch = spectrum.ZeroPeakChannelOffset - 1; ch > 0; ch--)
            {
                var ratio = half.Skip(ch).Sum() / (double) total;
                if (ratio <= percentageOfZeroPeak) continue;
                channelToStart = ch;
                break;
            }

            return channelToStart;
        }
        
        /// <summary>
        /// Zero photons per second on a spectrum
        /// </summary>
        /// <param name="spectrum"></param>
        /// <returns></returns>
        public static double ZeroPeakPhotonCountPerSecond(this ISpectrum spectrum)
        {
            if (spectrum.LiveTime is null)
                return 0;
            
            // Uses LiveTime as recorded, so the unit of the result follows whatever unit LiveTime
            // is stored in.
            return spectrum.ZeroPeakPhotonCount() / spectrum.LiveTime.Value;
        }
    }
}
