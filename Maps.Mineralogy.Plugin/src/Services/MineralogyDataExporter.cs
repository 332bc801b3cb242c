/*
 * Exports a mineralogy tile layer's acquisition data into a "Data" subfolder of a target
 * directory. It copies the data files first, then the layer's BSE pyramid into that folder, and
 * last writes a descriptor file that names the layer and points to the folder. Progress goes to
 * the callback as a fraction from 0 to 1: the data copy covers 0 to 0.5, the pyramid copy 0.5 to
 * 0.99, and 1.0 is reported once the descriptor is written. If the source data folder or the
 * pyramid folder is missing, a DirectoryNotFoundException is thrown before that part is copied.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using SystemInterface.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Maps.Mineralogy.Plugin.Plugin;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MineralogyDataExporter : IMineralogyDataExporter
    {
        /// <summary>
        /// Name of the subfolder created under the target directory. It is also stored in the
        /// descriptor as AcquisitionDataFolder, so the descriptor points to its data by a relative
        /// path.
        /// </summary>
        public static string DataDirectoryName = "Data";

        /// <summary>
        /// The data copy's share of the 0 to 1 progress range. The pyramid's 0.49 share starts
        /// where this one ends, which leaves 0.01 for the descriptor write.
        /// </summary>
        private static double progressForDataCopy = 0.5;
        private static double progressForPyramidCopy = 0.49;

        private readonly IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;
        private readonly IDirectory directoryWrapper;
        private readonly IConfigurationProvider configurationProvider;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMapsMineralogyDataFileHandler mapsMineralogyDataFileHandler;
        private readonly IDirectoryActionFactory directoryActionFactory;

        public MineralogyDataExporter(
            IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService,
            IDirectory directoryWrapper,
            IConfigurationProvider configurationProvider,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IMapsMineralogyDataFileHandler mapsMineralogyDataFileHandler,
            IDirectoryActionFactory directoryActionFactory)
        {
            this.mineralogyTileSetDataLocationService = mineralogyTileSetDataLocationService;
            this.directoryWrapper = directoryWrapper;
            this.configurationProvider = configurationProvider;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.mapsMineralogyDataFileHandler = mapsMineralogyDataFileHandler;
            this.directoryActionFactory = directoryActionFactory;
        }


        /// <summary>
        /// Data, pyramid and descriptor run in this order. An exception from any step propagates,
        /// and in that case the final 1.0 is never reported.
        /// </summary>
        public void CopyMineralogyData(ITileLayer sourceMineralogyTileLayer, string targetDirectory, Action<double> progressCallback, CancellationToken cancellationToken)
        {
            CopyDataToDataDirectory(sourceMineralogyTileLayer, targetDirectory, progressCallback, cancellationToken);
            WriteDataFile(sourceMineralogyTileLayer, targetDirectory);
            progressCallback(1.0d);
        }

        private void CopyDataToDataDirectory(ITileLayer sourceMineralogyTileLayer, string targetDirectory, Action<double> progressCallback, CancellationToken cancellationToken)
        {
            var sourceMineralogyDataDir = mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(sourceMineralogyTileLayer, configurationProvider);
            // The source location must resolve to a directory that exists; an empty path is
            // treated the same as a missing folder.
            if (string.IsNullOrEmpty(sourceMineralogyDataDir) || !directoryWrapper.Exists(sourceMineralogyDataDir))
            {
                throw new DirectoryNotFoundException($"Missing mineralogy data for tile layer: {sourceMineralogyTileLayer.DisplayName}. Expected it to be here: {sourceMineralogyDataDir}");
            }

            var targetDataDirectory = Path.Combine(targetDirectory, DataDirectoryName);
            CopyMineralogyDataFiles(sourceMineralogyDataDir, targetDataDirectory, progressCallback, cancellationToken);
            CopyBsePyramid(sourceMineralogyTileLayer, sourceMineralogyDataDir, targetDataDirectory, progressCallback, cancellationToken);
        }

        private void CopyMineralogyDataFiles(string sourcedir, string targetDataDirectory, Action<double> progressCallback, CancellationToken cancelToken)
        {
            // The saved pyramid info file is left out of the bulk data copy.
            var filesToSkipCopy = new List<string> { MapsBsePyramidInfo.SavedFileName };

            var copier = directoryActionFactory.CreateDirectoryCopier(sourcedir, targetDataDirectory, cancelToken, filesToSkipCopy);
            // The copier's Progress is read as a percentage; for example, 40 reports 0.5 × 40 /
            // 100 = 0.2.
            copier.ProgressChanged += (o, e) => progressCallback(progressForDataCopy * copier.Progress / 100.0d);
            copier.Start();

            // Reports the end of this stage at exactly 0.5 after Start returns, whatever the
            // copier's last event was.
            progressCallback(progressForDataCopy);
        }

        private void CopyBsePyramid(ITileLayer sourceMineralogyTileLayer, string sourceMineralogyDataDir, string targetDir, Action<double> progressCallback, CancellationToken cancelToken)
        {
            // The source pyramid path comes from the layer's parameters, relative to its data
            // folder, while the target is always Data/<BsePyramidFolder>.
            var sourceBsePyramidDir = GetFullPathToBsePyramidFolder(sourceMineralogyTileLayer, sourceMineralogyDataDir);
            
            var bsePyramidFolderName = MapsBsePyramidInfo.BsePyramidFolder;
            var targetBsePyramidDir = Path.Combine(targetDir, bsePyramidFolderName);

            // A null skip list means every file in the pyramid folder is copied.
            var copier = directoryActionFactory.CreateDirectoryCopier(sourceBsePyramidDir, targetBsePyramidDir, cancelToken, null);
            // Adds the pyramid's progress on top of the first stage; for example, a copier at 50
            // reports 0.5 + 0.49 × 0.5 = 0.745.
            copier.ProgressChanged += (o, e) => progressCallback(progressForDataCopy + progressForPyramidCopy * copier.Progress / 100.0d);
            copier.Start();
        }

        private string GetFullPathToBsePyramidFolder(ITileLayer sourceMineralogyTileLayer, string sourceMineralogyDataDir)
        {
            var parameters = mineralogyLayerDataService.GetOrCreateParameters(sourceMineralogyTileLayer);
            var path = Path.Combine(sourceMineralogyDataDir, parameters.RelativePathToBseChannelPyramid);
            if (!directoryWrapper.Exists(path))
            {
                throw new DirectoryNotFoundException($"Missing BSE pyramid for tile layer: {sourceMineralogyTileLayer.DisplayName}. Expected it to be here: {path}");
            }
            return path;
        }

        /// <summary>
        /// Writes the descriptor beside the Data folder, not inside it, naming the file after the
        /// layer's display name plus the data file extension.
        /// </summary>
        private void WriteDataFile(ITileLayer sourceMineralogyTileLayer, string targetDir)
        {
            var data = new MapsMineralogyData
            {
                AcquisitionDataFolder = DataDirectoryName,
                TileSetId = sourceMineralogyTileLayer.Guid,
                TileSetName = sourceMineralogyTileLayer.DisplayName
            };

            var targetFile = Path.Combine(targetDir, $"{sourceMineralogyTileLayer.DisplayName}{MapsMineralogyData.FileExtension}");
            mapsMineralogyDataFileHandler.Write(targetFile, data);
        }
    }
}
