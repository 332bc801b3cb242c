/*
 * Gives access to the cached mineralogy parameters of tile layers and to the fiducial data of
 * annotation layers, and clears stored data when layers change. Handlers are subscribed in the
 * constructor: a tile layer reset or removal deletes the layer's data folder on disk, and removing
 * an annotation layer drops its cached fiducial data. When a layer is exported, its parameters are
 * copied into a new object stored in the target project's configuration.
 */
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using SystemInterface.IO;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyLayerDataService : IMineralogyLayerDataService
    {
        private readonly ITileLayerDataCache<MineralogyTileSetParameters> tileSetDataCache;
        private readonly AnnotationLayerDataCache<MineralogyFiducialLayerData> mineralogyFiducialDataCache;
        private readonly INanominLayerDataHelper nanominLayerDataHelper;
        private readonly IDirectory directoryWrap;
        /// <summary>
        /// The layers manager is used only to subscribe to its events, so it is not stored.
        /// </summary>
        public MineralogyLayerDataService(ITileLayerDataCache<MineralogyTileSetParameters> tileSetDataCache, AnnotationLayerDataCache<MineralogyFiducialLayerData> mineralogyFiducialDataCache,
            INanominLayerDataHelper nanominLayerDataHelper, ILayersManagerService layersManagerService,  IDirectory directoryWrap)
        {
            this.tileSetDataCache = tileSetDataCache;
            this.mineralogyFiducialDataCache = mineralogyFiducialDataCache;
            this.nanominLayerDataHelper = nanominLayerDataHelper;
            this.directoryWrap = directoryWrap;

            layersManagerService.TileLayerReset += LayersManagerService_TileLayerReset;
            layersManagerService.LayerRemoved += LayersManagerService_TileLayerRemoved;
        }

        public IMineralogyTileSetParameters GetOrCreateParameters(Plugins.Interfaces.ITileLayer tileSet)
        {
            return tileSetDataCache.GetOrCreateParameters(tileSet);
        }

        /// <summary>
        /// The action depends on the layer type: a tile layer loses its data folder on disk, and an
        /// annotation layer loses its cached fiducial data.
        /// </summary>
        private void LayersManagerService_TileLayerRemoved(object sender, Plugins.Interfaces.LayerEventArgs e)
        {
            if (e.Layer is Plugins.Interfaces.ITileLayer)
            {
                RemoveLayerData(e.Layer);
            }
            if (e.Layer is Plugins.Interfaces.IAnnotationLayer)
            {
                this.mineralogyFiducialDataCache.RemoveParameters(e.Layer);
            }
        }

        /// <summary>
        /// A reset deletes the on-disk data folder in the same way as a removal does.
        /// </summary>
        private void LayersManagerService_TileLayerReset(object sender, Plugins.Interfaces.Services.TileLayerEventArgs e)
        {
            RemoveLayerData(e.TileLayer);
        }

        /// <summary>
        /// Deletes the helper's data folder and everything in it when it exists, and does nothing
        /// when it is missing.
        /// </summary>
        private void RemoveLayerData(Plugins.Interfaces.ILayer mineralogyTileSet)
        {
            var dataPath = nanominLayerDataHelper.GetDataPath(mineralogyTileSet);
            if (directoryWrap.Exists(dataPath))
            {
                directoryWrap.Delete(dataPath, true);
            }
        }

        /// <summary>
        /// Reads the source parameters with GetParameters, so nothing is created for the source,
        /// and layers without cached parameters export nothing. The target gets its own new
        /// parameters object rather than the source's instance.
        /// </summary>
        public void OnExportLayer(ITileLayer sourceTileLayer, ITileLayer targetTileLayer, IConfigurationProvider targetProjectConfigurationProvider)
        {
            var sourceLayerParams = tileSetDataCache.GetParameters(sourceTileLayer);
            if (sourceLayerParams == null)
            {
                return;
            }

            var targetLayerParams = new MineralogyTileSetParameters();
            targetLayerParams.CopyFrom(sourceLayerParams);

            targetProjectConfigurationProvider.StoreLayerData(MineralogyPlugin.PluginId, targetTileLayer, targetLayerParams);
        }

        /// <summary>
        /// Returns the cached fiducial data if there is any, and creates it only when GetParameters
        /// returns null.
        /// </summary>
        public IMineralogyFiducialLayerData CreateFiducialDataForAnnotationLayer(IAnnotationLayer annotationLayer)
        {
            var fidInfo = this.mineralogyFiducialDataCache.GetParameters(annotationLayer);
            if (fidInfo == null)
            {
                fidInfo = mineralogyFiducialDataCache.GetOrCreateParameters(annotationLayer);
            }
            return fidInfo;
        }

        /// <summary>
        /// Unlike CreateFiducialDataForAnnotationLayer, it does not create data when none is
        /// cached.
        /// </summary>
        public IMineralogyFiducialLayerData GetFiducialDataForAnnotationLayer(IAnnotationLayer annotationLayer)
        {
            return this.mineralogyFiducialDataCache.GetParameters(annotationLayer);
        }
    }
}
