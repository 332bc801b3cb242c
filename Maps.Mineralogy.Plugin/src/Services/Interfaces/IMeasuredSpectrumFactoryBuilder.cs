/*
 * Builds a spectrum factory fixed to one SEM configuration and energy calibration. The calibration
 * is given as energy per channel in keV, a zero-peak channel offset, a zero-peak energy offset and
 * mnFwHmKv.
 */
using Rendario.Applications.SelveLix.BasicTypes;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeasuredSpectrumFactoryBuilder
    {
        IMeasuredSpectrumFactory Create(ISemConfiguration systemConfig,
                                        double channelEnergyKeV,
                                        int zeroPeakChannelOffset,
                                        double zeroPeakEnergyOffsetKv,
                                        double mnFwHmKv);
    }
}
