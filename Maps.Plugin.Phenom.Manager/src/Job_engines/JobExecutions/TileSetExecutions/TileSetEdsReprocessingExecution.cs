/*
 * Reprocesses the EDS data of tiles that are already acquired, without driving the microscope.
 * Setup first brings the element channels in line with the cached EDS element list, then deletes
 * every tile's tileProcessed.txt marker, then runs the base setup. Each acquired tile that is not
 * in progress runs only the EDS processing step. Progress is the share of the layer's tiles whose
 * marker file exists again, so it rises as processing writes those markers.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net.Edx;
using Element = PhenomWorld.Net.Edx.Element;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileSetExecutions
{
    public class TileSetEdsReprocessingExecution : BaseTileSetJobExecution
    {
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IElementColorsService elementColorsService;
        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;

        public TileSetEdsReprocessingExecution(IJob job,
            ITileLayer associatedTileLayer,
            ITileOrderCalculator tileOrderCalculator,
            IJobExecutionFactory jobExecutionFactory,
            IElementColorsService elementColorsService,
            IPhenomEdsDataStorageService phenomEdsDataStorageService,
            IMixedLoggingService loggingService,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache)
            : base(job, associatedTileLayer, tileOrderCalculator, jobExecutionFactory, loggingService)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.elementColorsService = elementColorsService;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
        }

        public override void Setup()
        {
            UpdateChannels();
            // The markers are removed before base.Setup so that progress starts from zero and
            // every tile counts as unprocessed.
            DeleteProcessedTxtFiles();
            base.Setup();
        }

        private void DeleteProcessedTxtFiles()
        {
            foreach(var tile in associatedTileLayer.Tiles)
            {
                // The marker lives in the folder that the EDS storage service gives for this tile
                // and layer.
                var path = Path.Combine(phenomEdsDataStorageService.GetTileEdsDataFolderPath(tile, associatedTileLayer), "tileProcessed.txt");
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        protected override bool ShouldRunTile(ITile tile)
        {
            // Only tiles with acquired data can be reprocessed; tiles in progress are left out.
            return tile.Acquired && tile.InProgress == false;
        }

        protected override List<TileExecution> GetOrderedListOfTileExecutionTypes()
        {
            return new List<TileExecution>()
            {
                TileExecution.EdsProcessing
            };
        }

        /// <summary>
        /// Counts over all tiles of the layer, not only those that run. For example, a layer of 10
        /// tiles with 3 marker files gives 3 / 10 = 0.3.
        /// </summary>
        protected override void CalculateAndUpdateProgress()
        {
            var processedTiles = 0d;

            foreach (var tile in associatedTileLayer.Tiles)
            {
                if (IsTileProcessed(tile))
                {
                    processedTiles++;
                }
            }
            var tilesCount = associatedTileLayer.Tiles.Count();

            ChangeProgress(processedTiles / tilesCount);
        }

        private bool IsTileProcessed(ITile tile)
        {
            var tileProcessedTxtFilePath = Path.Combine(phenomEdsDataStorageService.GetTileEdsDataFolderPath(tile, associatedTileLayer), "tileProcessed.txt");
            if(File.Exists(tileProcessedTxtFilePath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing for a layer without acquired tiles, since the acquisition execution builds
        /// channels for such layers itself.
        /// </summary>
        private void UpdateChannels()
        {
            if (associatedTileLayer.HasAcquiredTiles == false)
            {
                return;
            }

            var parameters = tileLayerDataCache.GetParameters(associatedTileLayer);

            //set elements:
            var currentElements = parameters.EdsParameters.Elements.Select(e => ((Element)e).ToString()); //keep elements analyzed in EDS 
            // Every channel except BSE is treated as an element channel, keyed by its display
            // name.
            var currentlyCreatedChannels = associatedTileLayer.ChannelDefinitions.Select(c => c.DisplayName).Where(l => l != "BSE");

            // Both sets are deferred LINQ queries over the live channel list, evaluated when the
            // loops below enumerate them. For example, elements {Fe, Si} and channels {BSE, Fe,
            // Al} give Si to add and Al to hide.
            var elementsToAdd = currentElements.Except(currentlyCreatedChannels);
            var elementsToRemove = currentlyCreatedChannels.Except(currentElements);

            IChannelDefinition channel = null;
            //show existing element channels
            foreach(var element in currentElements)
            {
                channel = associatedTileLayer.ChannelDefinitions.FirstOrDefault(c => c.DisplayName == element);
                if(channel != null && channel.IsVisible == false)
                {
                    channel.IsVisible = true;
                }
            }
            //hide
            foreach(var element in elementsToRemove)
            {
                channel = associatedTileLayer.ChannelDefinitions.FirstOrDefault(c => c.DisplayName == element);
              if(channel != null)
                {
                    channel.IsVisible = false; 
                }
            }

            if (channel != null)
            {
                channel.ApplyChanges();
            }


            //PixelFormat
            associatedTileLayer.PixelFormat = parameters.Hdr ? System.Windows.Media.PixelFormats.Gray16 : System.Windows.Media.PixelFormats.Gray8;

            // Elements without a channel yet get a new one, colored by the color service and sized
            // by the HDR setting.
            foreach (var element in elementsToAdd)
            {
                Enum.TryParse(element, out Element key);
                var color = elementColorsService.GetColorForElement(key, parameters);

                CreateAndAddElementChannel(element.ToString(), color, parameters.Hdr);
            }
            IChannelDefinition lastChangedChannel = null;
            // Every channel whose display name parses as an Element gets its color recomputed, so
            // color changes in the parameters also reach existing channels.
            foreach (var channelDefinition in associatedTileLayer.ChannelDefinitions)
            {
                if (Enum.TryParse(channelDefinition.DisplayName, out Element elem))
                {
                    var color = elementColorsService.GetColorForElement(elem, parameters);
                    channelDefinition.IntensityColor = color;
                    lastChangedChannel = channelDefinition;
                }
            }
            if (lastChangedChannel != null)
            {
                lastChangedChannel.ApplyChanges();
            }
            
        }
    }
}
