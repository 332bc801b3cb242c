using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Services.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// Tile layer acquisition limits.
    /// </summary>
    public class ChemiSemTileLayerLimits : IChemiSemTileLayerLimits, ISemTileLayerLimits
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="semTileLayerLimits">The primary parameter limits.</param>
        public ChemiSemTileLayerLimits(ISemTileLayerLimits semTileLayerLimits)
        {
            // With a null source the defaults below are kept; otherwise the three shared limits
            // are taken from the given limits.
            if (semTileLayerLimits != null)
            {
                // The two time limits are never taken from the source and always keep their own
                // defaults.
                TileHfwLimits = semTileLayerLimits.TileHfwLimits;
                NumberOfFramesLimits = semTileLayerLimits.NumberOfFramesLimits;
                DwellTimeSecondsLimits = semTileLayerLimits.DwellTimeSecondsLimits;
            }
        }

        /// <summary>
        /// Tile HFW limits.
        /// </summary>
        public Limits<double> TileHfwLimits { get; } = new Limits<double>(1E-12, 1E-3);
        /// <summary>
        /// Number of frames limits.
        /// </summary>
        public Limits<uint> NumberOfFramesLimits { get; } = new Limits<uint>()
        {
            Min = 1,
            Max = 256
        };
        /// <summary>
        /// Dwell time limits.
        /// </summary>
        public Limits<double> DwellTimeSecondsLimits { get; } = new Limits<double>()
        {
            Min = 1E-12,
            Max = 1E-3,
        };
        /// <summary>
        /// Acquisition times limits.
        /// </summary>
        public Limits<double> AcquisitionTimeSecondsLimits { get; } = new Limits<double>(1E-9, 3600);
        /// <summary>
        /// Frame time limits.
        /// </summary>
        public Limits<double> FrameTimeSecondsLimits { get; } = new Limits<double>(1E-9, 3600);
    }

}
