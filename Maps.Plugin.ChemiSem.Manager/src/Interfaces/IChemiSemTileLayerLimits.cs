/*
 * Extends the SEM tile layer limits with allowed ranges, in seconds, for acquisition time and
 * frame time.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.SEM.API.Services.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IChemiSemTileLayerLimits : ISemTileLayerLimits
    {
        Limits<double> AcquisitionTimeSecondsLimits { get; }

        Limits<double> FrameTimeSecondsLimits { get; }
    }
}
