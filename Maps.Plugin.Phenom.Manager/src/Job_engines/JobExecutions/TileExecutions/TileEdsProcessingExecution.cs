/*
 * Turns a tile's stored EDS data into one image per selected element and registers each image as a
 * channel of the tile. Progress is kept on disk: a marker file for each element is written after
 * its image is registered, and elements that already have a marker are skipped. A stopped or
 * failed run therefore resumes with the remaining elements. A tileProcessed.txt marker is written
 * once the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net.Edx;
using Element = PhenomWorld.Net.Edx.Element;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TileEdsProcessingExecution : BaseTileJobExecution
    {
        private readonly IPhenomEdsTileDataService phenomEdsTileDataService;
        private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
        private readonly IImageDataService imageDataService;
        private readonly IPath pathWrap;
        private readonly IFile fileWrap;

        public TileEdsProcessingExecution(ITile associatedTile,
            ITileLayer parentTileLayer,
            IPhenomEdsTileDataService phenomEdsTileDataService,
            IPhenomEdsDataStorageService phenomEdsDataStorageService,
            ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache,
            IImageDataService imageDataService,
            IMixedLoggingService loggingService,
            IPath pathWrap, IFile fileWrap) : base(associatedTile, parentTileLayer, loggingService)
        {
            this.phenomEdsTileDataService = phenomEdsTileDataService;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.imageDataService = imageDataService;
            this.pathWrap = pathWrap;
            this.fileWrap = fileWrap;
        }

        public override void Execute()
        {
            base.Execute();

            ChangeStatus("Loading EDS data...");

            string edsEntitiesFilename = phenomEdsDataStorageService.GetTileEdsProjectDataFilePath(associatedTile, parentTileLayer);

            // The project data file must exist before loading; if it is missing, the tile is
            // aborted with its row and column in the message.
            if (!fileWrap.Exists(edsEntitiesFilename))
            {
                throw new InvalidOperationException($"No EDS data found for tile r{associatedTile.Row}_c{associatedTile.Column}");
            }

            IPhenomEdsTileData edsTileData = phenomEdsTileDataService.LoadTileData(associatedTile, parentTileLayer);

            PhenomAcquisitionParameters parameters = tileLayerDataCache.GetParameters(parentTileLayer);
            Maps.Plugin.Phenom.Manager.Acq_parameters.IEdsParameters edsParameters = parameters.EdsParameters;

            // Element images and marker files all go in the folder that holds the project data
            // file.
            string edsDataDirectory = pathWrap.GetDirectoryName(edsEntitiesFilename);

            ChangeStatus("Generating element images...");

            List<Element> elementsToProcess = GetElementsToProcess(edsParameters, edsDataDirectory);

            CheckAndThrowIfStopRequested();

            // Images for all pending elements are created at once, before any is registered. The
            // dictionary must hold an entry for each element, or the lookup below throws.
            Dictionary<Element, string> elementImages =
                edsTileData.CreateAndSaveElementImages(elementsToProcess, edsDataDirectory, parameters.Resolution,
                    parameters.Hdr);

            foreach (Element element in elementsToProcess)
            {
                // A stop here leaves this element and the later ones without markers, so their
                // images are created again on the next run.
                CheckAndThrowIfStopRequested();

                int channelIndex = GetChannelIndexForElement(element);

                imageDataService.TileAcquired(elementImages[element], parentTileLayer.Guid, associatedTile.Row,
                    associatedTile.Column, 0, channelIndex, 0, string.Empty, false, null);
                // The marker is written after TileAcquired, so an element is only marked once its
                // image has been handed over.
                fileWrap.WriteAllText(GetProcessedCheckFileName(element, edsDataDirectory), "");
            }

            // This marker is written even when no element needed processing, for example when
            // every marker already exists.
            fileWrap.WriteAllText(pathWrap.Combine(edsDataDirectory, "tileProcessed.txt"), "");
        }

        private List<Element> GetElementsToProcess(Maps.Plugin.Phenom.Manager.Acq_parameters.IEdsParameters edsParameters, string edsDataDirectory)
        {
            List<Element> elementsToProcess = new List<Element>();

            // Elements are cast from the stored integers. For example, with three selected
            // elements of which two have markers, only the third is returned.
            foreach (int elementInt in edsParameters.Elements)
            {
                Element element = (Element)elementInt;
                string processedCheckFile = GetProcessedCheckFileName(element, edsDataDirectory);

                if (!fileWrap.Exists(processedCheckFile))
                {
                    elementsToProcess.Add(element);
                }
            }

            return elementsToProcess;
        }

        private int GetChannelIndexForElement(Element element)
        {
            // Matches the channel whose display name equals the element's enum name exactly, so
            // renaming that channel makes this throw; if names repeat, the first match wins.
            IChannelDefinition channel =
                parentTileLayer.ChannelDefinitions.FirstOrDefault(cd => cd.DisplayName == element.ToString());

            if (channel is null)
            {
                throw new InvalidOperationException($"Could not find tile set channel matching the name of {element}. " +
                                                    $"If you renamed the channel for the element {element} please change it back to '{element}'.");
            }

            return parentTileLayer.ChannelDefinitions.IndexOf(channel);
        }

        private string GetProcessedCheckFileName(Element element, string edsDataDirectory)
        {
            // The marker name is the element's enum name followed by _processed.txt.
            return pathWrap.Combine(edsDataDirectory, $"{element}_processed.txt");
        }
    }
}
