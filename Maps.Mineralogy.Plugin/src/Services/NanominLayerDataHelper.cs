/*
 * Finds a tile layer's data directory under the mineralogy plugin's project folder, keyed by the
 * layer's Guid, and builds relative paths between directories by comparing strings.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System.IO;

namespace Maps.Mineralogy.Plugin.Services
{
    public class NanominLayerDataHelper : Interfaces.INanominLayerDataHelper
    {
        private readonly IConfigurationProvider configurationProvider;

        public NanominLayerDataHelper(IConfigurationProvider configurationProvider)
        {
            this.configurationProvider = configurationProvider;
        }

        public string GetDataPath(ILayer tileLayer)
        {
            var mineralogyFolder = configurationProvider.GetPluginProjectFolder(Plugin.MineralogyPlugin.PluginId);
            var tileLayerGuid = tileLayer.Guid.ToString();
            return SelveLixModel.Measurements.Maps.MapsDataSource.GetDataPath(mineralogyFolder, tileLayerGuid);
        }
        /// <summary>
        /// Moves startingDirectory up one parent at a time, adding ..\ for each step, until
        /// targetDirectory contains it, then strips that prefix and leading backslashes. For
        /// example, target C:\p\c and start C:\p\a\b give ..\..\c.
        /// </summary>
        public string GetRelativePath(string targetDirectory, string startingDirectory)
        {
            string upCommand = "";
            while (!targetDirectory.Contains(startingDirectory))
            {
                startingDirectory = Path.GetDirectoryName(startingDirectory);
                upCommand += @"..\";
            }
            targetDirectory = targetDirectory.Substring(startingDirectory.Length).TrimStart(new char[] { '\\' });
            return upCommand + targetDirectory;
        }
    }

}
