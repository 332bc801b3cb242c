/*
 * Copies mineralogy data when a tile layer is exported to another project. Licensing is read once
 * at construction; without it export does nothing. For a tile-layer source whose data folder
 * exists, it copies the whole folder, copies a BSE pyramid it points to if the target lacks it,
 * and updates the database entry to the new folder. Whatever happened with the files, every
 * tile-layer source is then handed on to the layer data service.
 */
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Licensing.Interfaces;
using SystemInterface.IO;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MineralogyLayerExportHandler : ILayerExportHandler
    {
        private readonly IDirectoryCopierFactory directoryCopierFactory;
        private readonly INanominDatabaseService nanominDatabaseService;
        private readonly IDirectory directoryWrapper;
        private readonly INanominBsePyramidInfo nanominBsePyramidInfo;
        private readonly IConfigurationProvider configurationProvider;
        private readonly IFile fileWrapper;
        private readonly IPath pathWrapper;
        private readonly IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly bool isMineralogyLicensed;

        public MineralogyLayerExportHandler(
            IDirectoryCopierFactory directoryCopierFactory,
            INanominDatabaseService nanominDatabaseService,
            IDirectory directoryWrapper,
            INanominBsePyramidInfo nanominBsePyramidInfo,
            IConfigurationProvider configurationProvider,
            IFile fileWrapper,
            IPath pathWrapper,
            IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService,
            ILicenseService licenseService,
            IMineralogyLayerDataService mineralogyLayerDataService
            )
        {
            this.directoryCopierFactory = directoryCopierFactory;
            this.nanominDatabaseService = nanominDatabaseService;
            this.directoryWrapper = directoryWrapper;
            this.nanominBsePyramidInfo = nanominBsePyramidInfo;
            this.configurationProvider = configurationProvider;
            this.fileWrapper = fileWrapper;
            this.pathWrapper = pathWrapper;
            this.mineralogyTileSetDataLocationService = mineralogyTileSetDataLocationService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            // Read once, so a license change takes effect only for a new handler.
            isMineralogyLicensed = licenseService.GetLicense(LicenseOptionName.MapsMineralogy).IsActivated;
        }

        public void OnExportLayer(ILayer sourceLayer, ILayer targetLayer, IConfigurationProvider targetProjectConfigurationProvider)
        {
            // if mineralogy is not licensed, do not export any mineralogy data.
            if (!isMineralogyLicensed)
            {
                return;
            }

            // Non-tile layers carry no mineralogy data and are skipped entirely.
            var mineralogySourceTileLayer = sourceLayer as ITileLayer;
            if (mineralogySourceTileLayer is null)
            {
                return;
            }

            // A direct cast, so a tile source paired with a non-tile target throws
            // InvalidCastException.
            var mineralogyTargetTileLayer = (ITileLayer)targetLayer;
            // The source folder is resolved against this handler's configuration, while the target
            // uses the target project's configuration.
            string sourceDir = mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(sourceLayer as ITileLayer, configurationProvider);
            if (!string.IsNullOrEmpty(sourceDir))
            {
                if (directoryWrapper.Exists(sourceDir))
                {
                    string targetDir = mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(mineralogyTargetTileLayer, targetProjectConfigurationProvider);
                    CopyAllMineralogyFiles(sourceDir, targetDir);
                    CopyBsePyramidIfItExists(sourceDir, targetDir);
                    // Runs only after both copies, so the entry points at a filled folder.
                    nanominDatabaseService.UpdateTileLayerEntryWithNewTileSet(mineralogyTargetTileLayer, targetDir);
                }
            }

            // Runs even when no source folder was found or it did not exist.
            mineralogyLayerDataService.OnExportLayer(mineralogySourceTileLayer, mineralogyTargetTileLayer, targetProjectConfigurationProvider);
        }

        /// <summary>
        /// Copies all Mineralogy files within the given mineralogy directory to another directory.
        /// </summary>
        private void CopyAllMineralogyFiles(string sourcedir, string targetDir)
        {
            IDirectoryCopier directoryCopier = directoryCopierFactory.Create(sourcedir, targetDir);
            directoryCopier.Copy();
        }

        private void CopyBsePyramidIfItExists(string sourceDir, string targetDir)
        {
            // The pyramid is optional; its info file in the source folder marks that one exists.
            var bsePyramidInfoPath = pathWrapper.Combine(sourceDir, nanominBsePyramidInfo.NanominBsePyramidInfoFileName);
            if (!fileWrapper.Exists(bsePyramidInfoPath))
            {
                return;
            }

            // Read the bse pyramid relative path
            var dataLocation = nanominBsePyramidInfo.ReadRelativePath(sourceDir);
            // The same relative path is applied on both sides, so the pyramid keeps its place
            // relative to the tile-set folder.
            var sourceDataDir = pathWrapper.Combine(sourceDir, dataLocation);
            var targetDataDir = pathWrapper.Combine(targetDir, dataLocation);

            if (directoryWrapper.Exists(targetDataDir))
            {
                // BSE pyramid can be used by other tilesets
                return;
            }

            // Reached only when the target pyramid folder is absent, so an existing one is never
            // overwritten.
            IDirectoryCopier directoryCopier = directoryCopierFactory.Create(sourceDataDir, targetDataDir);
            directoryCopier.Copy();

        }
    }
}
