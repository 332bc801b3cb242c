/*
 * Creates a new MeasuredSpectrumFactory on each call from the system configuration, channel
 * energy, zero-peak offsets and the remaining calibration value given.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MeasuredSpectrumFactoryBuilder : IMeasuredSpectrumFactoryBuilder
    {
        public IMeasuredSpectrumFactory Create(ISemConfiguration systemConfig, double channelEnergyKeV, int zeroPeakChannelOffset, 
            double zeroPeakEnergyOffsetKv, double mnFwHmKv)
        {
            return new MeasuredSpectrumFactory(systemConfig, channelEnergyKeV, zeroPeakChannelOffset, zeroPeakEnergyOffsetKv, mnFwHmKv);
        }
    }
}
