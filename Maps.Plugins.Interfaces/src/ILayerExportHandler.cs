/*
 * Called when a layer is exported, with the source layer, the target layer and the target
 * project's configuration provider.
 */
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces
{
    public interface ILayerExportHandler
    {
        void OnExportLayer(ILayer sourceLayer, ILayer targetLayer, IConfigurationProvider targetProjectConfigurationProvider);
    }
}
