/*
 * Builds measured spectra using one fixed calibration (channel energy, zero-peak offsets, Mn FWHM)
 * and system configuration taken at construction, so callers supply only channel counts and
 * timings.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MeasuredSpectrumFactory : IMeasuredSpectrumFactory
    {
        public double ChannelEnergyKeV { get; }
        public int ZeroPeakChannelOffset { get; }
        public double ZeroPeakEnergyOffsetKv { get; }
        public double MnFwHmKv { get; }
        public SystemConfiguration SystemConfig { get; }

        public MeasuredSpectrumFactory(
            ISemConfiguration systemConfig,
            double channelEnergyKeV,
            int zeroPeakChannelOffset,
            double zeroPeakEnergyOffsetKv,
            double mnFwHmKv)
        {
            SystemConfig = new SystemConfiguration(systemConfig);
            ChannelEnergyKeV = channelEnergyKeV;
            ZeroPeakChannelOffset = zeroPeakChannelOffset;
            ZeroPeakEnergyOffsetKv = zeroPeakEnergyOffsetKv;
            MnFwHmKv = mnFwHmKv;
        }

        /// <summary>
        /// The array is passed as an IReadOnlyList&lt;long&gt; by reference conversion, so the
        /// spectrum sees the caller's array and later changes to it; live and real times vary per
        /// call.
        /// </summary>
        public ISpectrum Create(long[] spectraData, double liveTime, double realTime)
        {
            return new MeasuredSpectrum(
                SystemConfig,
                ChannelEnergyKeV,
                ZeroPeakChannelOffset,
                liveTime,
                realTime,
                ZeroPeakEnergyOffsetKv,
                (IReadOnlyList<long>)spectraData,
                MnFwHmKv);
        }
    }
}
