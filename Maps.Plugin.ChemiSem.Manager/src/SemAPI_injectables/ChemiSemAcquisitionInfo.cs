/*
 * Reports to the SEM side how many EDS map images a tile layer will produce, and signals when that
 * count may have changed. Parameters come from the shared tile-layer data cache. The constructor
 * subscribes to the cache's ParametersChanged event, and only changes to the five properties that
 * feed the count are forwarded as ExternalAcquisitionInfoChanged.
 */
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using System;
using System.ComponentModel;
using System.Linq;
using Maps.Plugin.ChemiSem.Manager.Elements;
using Maps.Plugin.ChemiSem.Manager.Eds_parameters;

namespace Maps.Plugin.ChemiSem.Manager.SemAPI_injectables
{
    public class ChemiSemAcquisitionInfo : IExternalAcquisitionInfo
    {
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;

        public ChemiSemAcquisitionInfo(ITileLayerDataCache<EdsParameters> tileLayerDataCache)
        {
            this.tileLayerDataCache = tileLayerDataCache;

            tileLayerDataCache.ParametersChanged += TileLayerDataCache_ParametersChanged;
        }

        private void TileLayerDataCache_ParametersChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored, so a new setting that affects
            // NumberOfImagesToAcquire must be added to this list.
            if (e.PropertyName == nameof(EdsParameters.PerformEdsAcquisition) ||
                e.PropertyName == nameof(EdsAnalysisParameters.Elements) ||
                e.PropertyName == nameof(EdsAnalysisParameters.ProcessQuantMap) ||
                e.PropertyName == nameof(EdsAnalysisParameters.ProcessCountMap) ||
                e.PropertyName == nameof(EdsAnalysisParameters.ProcessPhaseMap))
            {
                this.ExternalAcquisitionInfoChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Based on the passed parameter it returns the number of images based on the TileLayer's parameter.
        /// Unless PerformEdsAcquisition flag is false or Maps list is empty, simed maps are estimated.
        /// This function calculates only with maps.
        /// Returns 0 otherwise.
        /// </summary>
        public int NumberOfImagesToAcquire(ITileLayer tileLayer)
        {
            int totalNumberOfMaps = 0;

            var parameters = tileLayerDataCache.GetParameters(tileLayer);
            if (parameters != null && parameters.PerformEdsAcquisition
                && parameters.EdsAnalysisParameters.Elements.Count > 0)
            {
                // Only acquired or queued tiles are counted, and that count is multiplied by the
                // number of elements; each enabled map type adds this product once. For example, 4
                // tiles and 3 elements give 12, and with count and quant maps on but phase off the
                // total is 24.
                int numberOfTilesToProcess = tileLayer.Tiles.Count(t => t.Acquired || t.Queued) * parameters.EdsAnalysisParameters.Elements.Count;
                totalNumberOfMaps += parameters.EdsAnalysisParameters.ProcessCountMap ? numberOfTilesToProcess : 0;
                totalNumberOfMaps += parameters.EdsAnalysisParameters.ProcessQuantMap ? numberOfTilesToProcess : 0;
                totalNumberOfMaps += parameters.EdsAnalysisParameters.ProcessPhaseMap ? numberOfTilesToProcess : 0;
            }

            return totalNumberOfMaps;
        }

        public Guid Id => PluginGuidsHolder.ChemiSemAcquisitionInfoGuid;

        public event EventHandler ExternalAcquisitionInfoChanged;
    }
}
