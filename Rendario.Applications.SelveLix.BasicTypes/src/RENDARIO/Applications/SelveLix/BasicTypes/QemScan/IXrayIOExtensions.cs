using System.Diagnostics.CodeAnalysis;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.BasicTypes.QemScan
{
    /// <summary>
    /// Class for querying an XRay capture operation
    /// </summary>
    public static class IXrayIOExtensions
    {
        /// <summary>
        /// Retrieves the zero peak energy offset in Kilo Electron Volts
        /// </summary>
        /// <param name="xrayIO">The xrayIO instance to query.</param>
        /// <returns>The ZeroPeakEnergyOffset</returns>
        public static double ZeroPeakEnergyOffsetKv(this IXrayIO xrayIO)
        {
            // The offset is the negated channel width times the zero peak channel offset; for
            // example 0.01 keV per channel and an offset of 100 channels give -1.0 keV.
            return xrayIO == null ? double.NaN : -xrayIO.ChannelEnergyKeV * xrayIO.ZeroPeakChannelOffset;
        }

        /// <summary>
        /// Retrieves the xray spectrum
        /// </summary>        
        public static Spectrum GetSpectrum(this IXrayIO xrayIO, uint idx, double liveTime, double realTime, long[] bufferHint = null)
        {
            // The zero peak offset is truncated to an int here, while the energy offset below is
            // computed from the untruncated value.
            var spectrum = new Spectrum(
                xrayIO.GetSpectrumAsLong(idx, bufferHint),
                xrayIO.BeamVoltageKeV,
                xrayIO.ChannelEnergyKeV,
                xrayIO.MnFwHmKv,
                (int) xrayIO.ZeroPeakChannelOffset,
                liveTime,
                realTime,
                xrayIO.ZeroPeakEnergyOffsetKv());

            return spectrum;
        }
    }   
}
