/*
 * Handles mineralogy data attached to layers. GetOrCreateParameters returns a tile set's
 * parameters, and fiducial data for annotation layers can be created or fetched. OnExportLayer
 * takes a source layer, a target layer and the target project's configuration provider.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyLayerDataService
    {
        IMineralogyTileSetParameters GetOrCreateParameters(ITileLayer tileSet);

        IMineralogyFiducialLayerData CreateFiducialDataForAnnotationLayer(IAnnotationLayer annotationLayer);

        IMineralogyFiducialLayerData GetFiducialDataForAnnotationLayer(IAnnotationLayer annotationLayer);

        void OnExportLayer(ITileLayer sourceTileLayer, ITileLayer targetTileLayer, IConfigurationProvider targetProjectConfigurationProvider);
    }
}
