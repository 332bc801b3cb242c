/*
 * Wraps raw channel counts, together with live and real time, into an ISpectrum.
 */
using Rendario.Applications.SelveLix.BasicTypes;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeasuredSpectrumFactory
    {
        ISpectrum Create(long[] spectraData, double liveTime, double realTime);
    }
}
