using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.MathHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class SpectrumForClassification : ISpectrumForClassification<long>
    {
        #region Eds and Spectrum Normalisation

        /// <summary>
        /// The hard coded energy per channel for spectra files
        ///
        /// For spectra not in this format, fractional spectra sections must be removed and the resulting
        /// spectrum downsampled
        /// </summary>
        private const double RequiredEnergyPerChannelKeV = .020;

        /// <summary>
        /// The hard coded count of channels for spectra:
        /// </summary>
        private const int RequiredChannels = 1024;

        /// <summary>
        /// The hard coded number of zero channels at the beginning of spectra:
        /// </summary>
        private const int RequiredZeroPeakChannelOffset = 0;
        
        /// <summary>
        /// The acceptable energy per channel error for spectra we accept
        ///
        /// Because measurements are not ints we need to allow for 
        /// </summary>
        private const double AllowedEnergyPerChannelError = .0000390625;
        #endregion

        public long[] Points { get; private set; }

        public int NumChannels => Points?.Length ?? 0;

        public int ZeroPeakChannelOffset { get; private set; }
        public double? ZeroPeakEnergyOffsetKeV => 0; // because spectra get converted to non-zero peak spectra before classification
        public double BeamKeV { get; private set; }

        public double EnergyPerChannelKeV { get; private set; }
        int ISpectrumBase.ZeroPeakChannelOffset => ZeroPeakChannelOffset;

        public double? LiveTime { get; private set; }
        public double? RealTime { get; private set; }
        public double? MnFWHMKv { get; }
        
        /// <summary>
        /// Normalise the spectrum:
        ///
        /// By scaling X(kV eg channels) so that the peaks are at the same location on the X axis
        /// and by scaling Y so that the total color is the same
        ///
        /// - we must not normalise in this way before removing zero peak
        /// </summary>
        /// <param name="requestedTotalCounts"></param>
        public void RenormaliseToFixedCounts(long requestedTotalCounts)
        {
            // If the total is zero the ratio is infinite or NaN, and the counts cast from it
            // become meaningless.
            var totalCounts = Points.Sum();
            var liveTimeUs = LiveTime.GetValueOrDefault();

            var ratio = requestedTotalCounts / (double)totalCounts;

            for (var i = 0; i < Points.Length; i++)
            {
                Points[i] = (long)Math.Round(Points[i] * ratio);
            }

            // LiveTime is scaled by the same ratio as the counts, so the count rate stays
            // unchanged. A null LiveTime becomes 0.
            LiveTime = liveTimeUs * ratio;
        }

        /// <summary>
        /// The output always has 1024 channels of 0.020 keV with no zero peak offset. A source
        /// already in that layout is copied as-is; anything else is downsampled by a whole factor
        /// and then padded.
        /// </summary>
        public SpectrumForClassification(ISpectrum source)
        {
            // Easy path - if the source has our hardcoded properties just copy them over
            if (source.EnergyPerChannelKeV.AlmostEquals(RequiredEnergyPerChannelKeV, AllowedEnergyPerChannelError) &&
                source.ZeroPeakChannelOffset == RequiredZeroPeakChannelOffset &&
                source.ChannelCounts.Count == RequiredChannels)
            {
                Points = source.ChannelCounts.ToArray();
                EnergyPerChannelKeV = source.EnergyPerChannelKeV;
                ZeroPeakChannelOffset = source.ZeroPeakChannelOffset;
            }
            else
            {
                // Otherwise, we need to perform our post-hoc channel reduction
                var measuredToRequiredChannelFractionsFactor = (int)Math.Round(RequiredEnergyPerChannelKeV / source.EnergyPerChannelKeV);
                
                // Guard against down-sampling a 20.04 channel to 1000.8 channels, which is an incompatible down-sampling rate
                if (!(source.EnergyPerChannelKeV * measuredToRequiredChannelFractionsFactor).AlmostEquals(RequiredEnergyPerChannelKeV, AllowedEnergyPerChannelError))
                    throw new NotSupportedException($"Measured spectra must be whole fractions of {RequiredEnergyPerChannelKeV * 1000}eV per channel");
                
                var channelCounts = source.ChannelCounts.ToArrayIfNotAlready();
                // Channels below the zero peak offset are left out of this width, which is then
                // divided by the factor.
                var channelWidth = channelCounts.Length - source.ZeroPeakChannelOffset;

                // Guard against down-sampling a 1000 channel spectrum by 4 which leaves an unnatural 250 channels
                // Unless the spectrum already has 250 channels, which means we've normalised the zero peak and are applying the same reduction schedule to the noise photons
                if (channelWidth % measuredToRequiredChannelFractionsFactor != 0)
                    throw new NotSupportedException($"Measured spectra channel count must be an even multiple of {measuredToRequiredChannelFractionsFactor}\r\n(After discarding zero peak channels, in order to down-sample without discarding data.)");

                // Example: 2048 channels with offset 0 and factor 4 give 512 reduced channels and
                // 512 appended channels, making 1024 in total.
                var reducedChannelCount = channelWidth / measuredToRequiredChannelFractionsFactor;
                var appendCount = RequiredChannels - reducedChannelCount;
                
                // Guard against a crazy spectrum from a Nikon or other strange detector, like a 10,000 channel Nikon spectrum, which would need to be truncated
                if (appendCount < 0)
                    throw new NotSupportedException(
                        $"Measured spectra must include no more than the equivalent of {RequiredChannels} channels at {RequiredEnergyPerChannelKeV * 1000}eV per channel",
                        new InvalidDataException($"Expected to append channels, but actually trying to truncate {appendCount} channels"));
                
                Points = ArrayExtensions.DownSampleSpectrum(channelCounts, source.ZeroPeakChannelOffset, measuredToRequiredChannelFractionsFactor, appendCount);

                // Overwrite to the down-sampled energy per channel
                EnergyPerChannelKeV = RequiredEnergyPerChannelKeV;

                // Rewrite the zero peak channel offset to the down-sampled zero peak offset
                ZeroPeakChannelOffset = RequiredZeroPeakChannelOffset;
            }

            LiveTime = source.LiveTime;
            RealTime = source.RealTime;
            MnFWHMKv = source.MnFWHMKv;
            BeamKeV = source.BeamKeV;
        }
    }
}
