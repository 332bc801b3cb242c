/*
 * Estimates the EDS scan time of one tile from the layer's field widths and the tile set's X-ray
 * spacing and dwell. It returns zero when the layer is missing, EDS acquisition is off or the
 * spacing is zero.
 */
using System;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class MineralogyTileTimeEstimation : IExternalTileTimeEstimation
    {
        public Guid Id => new Guid("E8C2EF5E-856F-4175-A3B0-47FD5F29287D");

        private readonly ILayersManagerService layersManagerService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        /// <summary>
        /// The full grid time is multiplied by this factor, so the estimate is 0.9 × points ×
        /// dwell.
        /// </summary>
        private const double assumedPercentageOfEDSScan = 0.9;

        public event EventHandler<Guid> TimeEstimationChanged;

        public MineralogyTileTimeEstimation(IMineralogyLoggingService mineralogyLoggingService, ILayersManagerService layersManagerService, IMineralogyLayerDataService mineralogyLayerDataService)
        {
            this.layersManagerService = layersManagerService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        public TimeSpan GetEstimatedTimeForTile(Guid tileSetId)
        {
            var tileLayer = layersManagerService.FindLayer(tileSetId) as ITileLayer;
            if (tileLayer == null)
            {
                mineralogyLoggingService.Error($"Could not find tile set with id: {tileSetId} to calcualte mineralogy tile estimate timne with");
                return TimeSpan.Zero;
            }

            var paramerters = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);

            // The zero-spacing check also keeps the divisions below from dividing by zero.
            if (!paramerters.PerformEDSAcquisition || paramerters.AcquisitionParameters.XRaySpacingInUm == 0)
            {
                return TimeSpan.Zero;
            }
            
            
            // calculate number of points
            double numberPoints = tileLayer.TileHfw.Meters * 1e6 / paramerters.AcquisitionParameters.XRaySpacingInUm;
            // numberPoints counts points across the width only, and this line multiplies it by the
            // rows down the height. For a 1 mm × 1 mm tile at 5 µm spacing and 6 ms dwell, that is
            // 200 × 200 = 40000 points, and 40000 × 6 × 0.9 / 1000 = 216 s.
            double tileTimeInSeconds = tileLayer.TileVfw.Meters * 1e6 / paramerters.AcquisitionParameters.XRaySpacingInUm * numberPoints * paramerters.AcquisitionParameters.EDSDwellInMs * assumedPercentageOfEDSScan / 1000;

            return TimeSpan.FromSeconds(tileTimeInSeconds);
        }
    }
}
