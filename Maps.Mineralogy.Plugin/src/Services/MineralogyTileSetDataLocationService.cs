/*
 * Works out the folder that holds a tile layer's mineralogy data: the plugin's project folder
 * joined with the first eight characters of the layer's Guid in its default string form. One
 * overload takes the layer and an optional project configuration provider. The other looks the
 * layer up by id and always uses the injected provider.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using System;

    using Plugins.Interfaces;
    using Plugins.Interfaces.Services;
    using Interfaces;
    using SystemInterface.IO;

    public class MineralogyTileSetDataLocationService : IMineralogyTileSetDataLocationService
    {
        private readonly ILayersManagerService layersManagerService;
        private readonly IConfigurationProvider configurationProvider;
        private readonly IPath pathWrap;

        public MineralogyTileSetDataLocationService(ILayersManagerService layersManagerService, IConfigurationProvider configurationProvider, IPath pathWrap)
        {
            this.layersManagerService = layersManagerService;
            this.configurationProvider = configurationProvider;
            this.pathWrap = pathWrap;
        }

        /// <summary>
        /// A null projectConfigurationProvider falls back to the injected one. Example: a Guid
        /// starting "1a2b3c4d-" gives the folder "1a2b3c4d" under the plugin project folder, so two
        /// layers whose Guids share those eight characters map to the same folder.
        /// </summary>
        public string GetDataLocationForTileLayer(ITileLayer tileLayer, IConfigurationProvider projectConfigurationProvider = null)
        {
            var tileSetConfigurationProvider = projectConfigurationProvider ?? configurationProvider;
            var pluginDataDir = tileSetConfigurationProvider.GetPluginProjectFolder(Plugin.MineralogyPlugin.PluginId);

            // get the top part of the guid that will become the directory name
            var tileLayerDirName = tileLayer.Guid.ToString().Substring(0, 8);
            return pathWrap.Combine(pluginDataDir, tileLayerDirName);
        }

        public string GetDataLocationForTileLayer(Guid tileLayerId)
        {
            // The cast gives null, and the method throws, when the id is unknown or belongs to a
            // layer that is not a tile layer.
            var tileSetLayer = layersManagerService.FindLayer(tileLayerId) as ITileLayer;
            if (tileSetLayer == null)
            {
                throw new InvalidOperationException("Cannot find mineralogy data directory for a tile set that doesnt exist.");
            }

            var pluginDataDir = configurationProvider.GetPluginProjectFolder(Plugin.MineralogyPlugin.PluginId);

            // get the top part of the guid that will become the directory name
            var tileLayerDirName = tileSetLayer.Guid.ToString().Substring(0, 8);
            return pathWrap.Combine(pluginDataDir, tileLayerDirName);
        }
    }
}
