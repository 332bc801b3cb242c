/*
 * Exposes a deserialised MapsMineralogyData, located by its data file path, as an
 * IMeasurementDataSource. Paths resolve against the data file's directory: DataFolder joins that
 * directory with AcquisitionDataFolder, and XRayFile adds the fixed name "XRayData.isdx". For
 * example, a file in /data with folder "acq" gives /data/acq/XRayData.isdx. Id, Guid and TileSetId
 * all report the tile set id, and Title, DisplayName and TileSetName the tile set name.
 */
using System;
using System.IO;
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;

namespace Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData
{
    public class MapsMineralogyDataSource : IMeasurementDataSource
    {
        private readonly MapsMineralogyData data;

        public string DataFolder => Path.Combine(rootDataFolder, data.AcquisitionDataFolder);

        private readonly string dataFileFullPath;
        private readonly string rootDataFolder;
        public string Id => Guid().ToString();
        public string Title => data.TileSetName;
        private readonly string xrayFileName = "XRayData.isdx";
        private string debugId;

        public string DebugId => GetDebugId();

        public string ProcessedFolderOverride => null;

        public string DisplayName => Title;

        public string XRayFile => Path.Combine(DataFolder, xrayFileName);

        public Guid TileSetId => data.TileSetId;

        public string TileSetName => data.TileSetName;

        public MapsMineralogyDataSource(string dataFileFullPath, MapsMineralogyData data)
        {
            this.dataFileFullPath = dataFileFullPath;
            this.data = data;
            rootDataFolder = Path.GetDirectoryName(dataFileFullPath);
        }

        public string GetProcessedFolderPrefix()
        {
            return "classification";
        }

        public Guid Guid()
        {
            return TileSetId;
        }

        private string GetDebugId()
        {
            if (string.IsNullOrEmpty(debugId))
            {
                // Built on the first request and reused on every later call.
                debugId = $"{dataFileFullPath}-{TileSetName}-{TileSetId}";
            }
            return debugId;
        }

        public void Initialize()
        {
        }
    }
}
