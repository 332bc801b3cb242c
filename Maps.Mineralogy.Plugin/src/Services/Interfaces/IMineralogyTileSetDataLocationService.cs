/*
 * Finds the data location either for a tile layer, with an optional project configuration provider
 * that defaults to null, or from a layer Guid alone.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyTileSetDataLocationService
    {
        string GetDataLocationForTileLayer(ITileLayer tileLayer, IConfigurationProvider projectConfigurationProvider =null);

        string GetDataLocationForTileLayer(System.Guid tileLayerId);
    }
}
