/*
 * Writes a mineralogy tile layer's final results and metadata into the measurement database kept
 * in that layer's data directory. Each public method resolves the directory, opens the database
 * through the factory inside a using block, changes the fetched entities and ends with one
 * SaveChanges call. The main path, UpdateTileLayerEntryWithFinalResult, works in three steps. It
 * copies reporting tags and processing choices from the layer's mineralogy parameters, reads the
 * stitched BSE pyramid for image geometry and asks the stitching calculator for offset tile
 * positions. The rename and offset updates return without opening anything when no database file
 * exists yet.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Services
{
    public class NanominDatabaseService : INanominDatabaseService
    {
        private readonly IStitchingCalculator stitchingCalculator;
        private readonly INanominLayerDataHelper nanominLayerDataHelper;
        private readonly IImagePyramidReader imagePyramidReader;
        private readonly INanominDatabaseFactory nanominDatabaseFactory;
        private readonly INanominBsePyramidInfo nanominBsePyramidInfo;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;

        public NanominDatabaseService(IStitchingCalculator stitchingCalculator,
                                      INanominLayerDataHelper nanominLayerDataHelper,
                                      INanominDatabaseFactory nanominDatabaseFactory,
                                      IImagePyramidReader imagePyramidReader,
                                      INanominBsePyramidInfo nanominBsePyramidInfo,
                                      IMineralogyLayerDataService mineralogyLayerDataService)
        {
            this.stitchingCalculator = stitchingCalculator;
            this.nanominLayerDataHelper = nanominLayerDataHelper;
            this.nanominDatabaseFactory = nanominDatabaseFactory;
            this.imagePyramidReader = imagePyramidReader;
            this.nanominBsePyramidInfo = nanominBsePyramidInfo;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
        }

        /// <summary>
        /// The tile set entry is fetched first because every later step changes it or saves against
        /// it. The stitch information is calculated before it is saved, the measured point index is
        /// generated after all positions are saved, and a single SaveChanges at the end writes
        /// everything.
        /// </summary>
        public void UpdateTileLayerEntryWithFinalResult(ITileLayer tileLayer,  
                                                        string stitchedBsePyramidPath,
                                                        IEnumerable<Common.CornerStagePosition> cornerPositions,
                                                        IEnumerable<Common.FiducialPosition> fiducialPositions)
        {
            var path = nanominLayerDataHelper.GetDataPath(tileLayer);
            using (var nanominDb = nanominDatabaseFactory.Create(path))
            {
                var tileLayerEntry = nanominDb.GetTileSetEntry(tileLayer.Guid);

                AppendMiningTags(tileLayerEntry, tileLayer);

                nanominDb.SaveStitchedLayerCornerPositions(cornerPositions, tileLayerEntry);

                nanominDb.SaveFiducialPositions(fiducialPositions, tileLayer);

                // Save stitch information
                var stitchInformation = CalculateAndAppendStitchingData(tileLayer, stitchedBsePyramidPath, tileLayerEntry);
                nanominDb.SaveStitchInformation(tileLayerEntry, stitchInformation);
                // The entry's Description mirrors the layer's display name, the same field that
                // SynchonizeTileLayerName updates when the layer is renamed.
                tileLayerEntry.Description = tileLayer.DisplayName;

                // This step writes to the layer's parameters and through the pyramid info helper,
                // not to the database, so the SaveChanges below does not cover it.
                SaveRelativePathToBseImageFile(tileLayer, path, stitchedBsePyramidPath);
                SaveSkipEdgeParticleChoice(tileLayerEntry, tileLayer);

                nanominDb.GenerateMeasuredPointIndex();
                nanominDb.SaveChanges();
            }
        }

        /// <summary>
        /// The caller passes the database location directly instead of having it derived from the
        /// layer, so the caller decides which database is re-pointed to the new layer's Guid. A
        /// null layer is rejected before any database is opened.
        /// </summary>
        public void UpdateTileLayerEntryWithNewTileSet(ITileLayer newTileLayer, string databaseFile)
        {
            if (newTileLayer == null)
            {
                throw new System.InvalidOperationException("Cannot update tile layer entry with new tile set when no new tile set is provided");
            }
            using (var nanominDb = nanominDatabaseFactory.Create(databaseFile))
            {
                nanominDb.UpdateTileSetId(newTileLayer.Guid);
                nanominDb.SaveChanges();
            }
        }


        /// <summary>
        /// Returns silently when the layer's data directory has no database file, so a rename made
        /// before any results exist opens no database.
        /// </summary>
        public void SynchonizeTileLayerName(ITileLayer tileLayer)
        {
            var dataDir = nanominLayerDataHelper.GetDataPath(tileLayer);
            if (!nanominDatabaseFactory.DatabaseFileExists(dataDir))
            {
                return;
            }
            using (var database = nanominDatabaseFactory.Create(dataDir))
            {
                var tileLayerEntry = database.GetTileSetEntry(tileLayer.Guid);
                tileLayerEntry.Description = tileLayer.DisplayName;
                database.SaveChanges();
            }
        }

        /// <summary>
        /// Applies the given X and Y tile offsets to the stored acquisition results. Like the
        /// rename, it is skipped when no database file exists.
        /// </summary>
        public void UpdateSavedTileDataWithOffset(ITileLayer tileLayer, int tileOffsetX, int tileOffsetY)
        {
            var dataDir = nanominLayerDataHelper.GetDataPath(tileLayer);
            if (!nanominDatabaseFactory.DatabaseFileExists(dataDir))
            {
                return;
            }
            using (var database = nanominDatabaseFactory.Create(dataDir))
            {
                database.UpdateAcquisitionResultsWithTileOffset(tileOffsetX, tileOffsetY);
                database.SaveChanges();
            }
        }


        /// <summary>
        /// The relative path runs from the data directory to the stitched pyramid. For example,
        /// data directory C:\p\a\b and pyramid C:\p\c give ..\..\c. The path is stored both on the
        /// layer's parameters and through the pyramid info helper for the data directory.
        /// </summary>
        private void SaveRelativePathToBseImageFile(ITileLayer tileLayer, string dataDir, string stitchedBsePath)
        {
            var tileLayerData = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);
            var relativePath = nanominLayerDataHelper.GetRelativePath(stitchedBsePath, dataDir);
            tileLayerData.RelativePathToBseChannelPyramid = relativePath;
            nanominBsePyramidInfo.SaveRelativePath(dataDir, relativePath);
        }

        /// <summary>
        /// Physical tile size in micrometres is the tile's pixel count times the pixel width. For
        /// example, a 512-pixel tile at 0.1 µm per pixel gives 51.2 µm. The entry's existing
        /// acquisition values are passed back into Update as they are, except that nullable ones
        /// that are null become 0. The tile and image dimensions come from the pyramid.
        /// </summary>
        private StitchInformation CalculateAndAppendStitchingData(ITileLayer tileLayer, string stitchedBsePyramidPath, TileSet tileLayerEntry)
        {
            var pyramidParameters = imagePyramidReader.ReadPyramid(stitchedBsePyramidPath);
            var imageSize = pyramidParameters.ImageSize;
            var imageTileSize = pyramidParameters.TileSize;
            var imagePhysicalWidthMicrometers = pyramidParameters.PhysicalSize.Width.GetValue(Rendario.Types.LinearUnit.Micrometers);
            var imagePhysicalHeightMicrometers = pyramidParameters.PhysicalSize.Height.GetValue(Rendario.Types.LinearUnit.Micrometers);
            var pixelSizeX = pyramidParameters.PixelSize.Width.GetValue(Rendario.Types.LinearUnit.Micrometers);

            var tileSizeX = imageTileSize.Width * pixelSizeX;
            var tileSizeY = imageTileSize.Height * pixelSizeX;

            var tileSize = imageTileSize.Width;

            var systemConfiguration = new SystemConfiguration(tileLayerEntry.SemType, tileLayerEntry.XRayDetectorModel, tileLayerEntry.BeamVoltageKeV);

            // Set acquisition parameters in tileLayerEntry
            tileLayerEntry.Update(systemConfiguration,
                                  tileLayerEntry.BsePixelSpacingMicrons,
                                  tileLayerEntry.MnFWHMKeV ?? 0,
                                  tileLayerEntry.EdsPixelSpacingMicrons ?? 0,
                                  tileLayerEntry.BackgroundBseThreshold ?? 0,
                                  tileLayerEntry.BseDwellTimeMicroseconds ?? 0,
                                  tileLayerEntry.EdsDwellTimeMilliseconds ?? 0,
                                  tileSizeX,
                                  tileSizeY,
                                  tileSize,
                                  imagePhysicalWidthMicrometers,
                                  imagePhysicalHeightMicrometers);

            // The top-left crop-loss offset is computed first and passed to the calculator, which
            // returns the stitching positions with that offset. The direct cast requires the
            // returned object to implement IEnumerable<Tile>; if it doesn't, an
            // InvalidCastException is thrown.
            var pointF = stitchingCalculator.FindTopLeftCropLossOffset(tileLayer);

            var stitchingPositionsWithOffset = stitchingCalculator.GetStitchingPositionsWithOffset(tileLayer, pointF);
            return new StitchInformation(imageSize, (IEnumerable<Tile>)stitchingPositionsWithOffset);
        }

        /// <summary>
        /// Copies the survey, sample, size-fraction, replicate, project and weight tags from the
        /// layer's reporting parameters onto the database entry.
        /// </summary>
        private void AppendMiningTags(TileSet tileLayerEntry, ITileLayer tileLayer)
        {
            var tileLayerData = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);
            tileLayerEntry.Survey = tileLayerData.ReportingParameters.SurveyName;
            tileLayerEntry.Sample = tileLayerData.ReportingParameters.SampleName;
            tileLayerEntry.SizeFraction = tileLayerData.ReportingParameters.SizeFraction;
            tileLayerEntry.SizeFractionWeight = tileLayerData.ReportingParameters.SizeFractionWeightPercent;
            tileLayerEntry.Replicate = tileLayerData.ReportingParameters.Replicate;
            tileLayerEntry.MineralogyProject = tileLayerData.ReportingParameters.ProjectName;
            tileLayerEntry.SampleWeight = tileLayerData.ReportingParameters.SampleWeight;
            tileLayerEntry.SurveyDescription = tileLayerData.ReportingParameters.SurveyDescription;
            tileLayerEntry.SampleDescription = tileLayerData.ReportingParameters.SampleDescription;
        }

        /// <summary>
        /// Records the edge-particle choice from the layer's processing parameters as they stand at
        /// the time of the final save.
        /// </summary>
        private void SaveSkipEdgeParticleChoice(TileSet tileLayerEntry, ITileLayer tileLayer)
        {
            var tileLayerData = mineralogyLayerDataService.GetOrCreateParameters(tileLayer);

            tileLayerEntry.SkipEdgeParticles = tileLayerData.ProcessingParameters.SkipEdgeParticles;
        }
    }
}
