/*
 * Backs the EDS status area of the analytics pop-up. It builds one EdsCountsViewModel and one
 * ElementConcentrationViewModel over the same injected services, and itself tracks the selected
 * layer's name and a label for the tile on display. Layer and tile selection events feed
 * OnSelectedLayerChanged and OnSelectedTilesChanged. The SelectedLayer setter keeps a DisplayName
 * subscription on whichever layer is current, so renames reach LayerName. The constructor does not
 * read the current selection, so LayerName and SelectedTile stay unset until the first selection
 * event.
 */
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.Interfaces.Services;
using System;
using System.Linq;
using Maps.LoggingService;
using Maps.Common.PerseusBase;
using System.ComponentModel;
using ChemiSemSal;

namespace Maps.Plugin.ChemiSem.ViewModels.AnalyticsPopUp
{
    public class EdsStatusViewModel : ViewModelBase
    {
        private readonly IElementConcentrationService elementConcentrationService;
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;
        private readonly IProcessingJobDirector processingJobDirector;
        private readonly ILayersManagerService layersManagerService;
        private readonly IEdsAcquisitionService acquisitionService;
        private readonly IEdsStatisticsService statisticsService;
        private readonly ITranslationService translationService;
        private readonly IEdsTileProcessing edsTileProcessing;
        private readonly IDispatcherService dispatcherService;
        private readonly IEdsChannelsManager channelsManager;
        private readonly IMixedLoggingService loggingService;
        private readonly ISelectionService selectionService;
        private readonly IJobDirector jobDirector;
        private readonly IDebouncer debouncer;
        /// <summary>
        /// Backing field for SelectedLayer; assign through the property so the PropertyChanged
        /// subscription moves with it.
        /// </summary>
        private ILayer layer;

        public EdsStatusViewModel(IElementConcentrationService elementConcentrationService,
            ITileLayerDataCache<EdsParameters> tileLayerDataCache, IProcessingJobDirector processingJobDirector,
            ILayersManagerService layersManagerService, IEdsAcquisitionService acquisitionService, IEdsStatisticsService statisticsService,
            ITranslationService translationService, IEdsTileProcessing edsTileProcessing, IDispatcherService dispatcherService,
            IEdsChannelsManager channelsManager, IMixedLoggingService loggingService, ISelectionService selectionService,
            IJobDirector jobDirector, IDebouncer debouncer, bool enableQuantDataOnStitchedLayers)
        {
            this.elementConcentrationService = elementConcentrationService;
            this.processingJobDirector = processingJobDirector;
            this.layersManagerService = layersManagerService;
            this.tileLayerDataCache = tileLayerDataCache;
            this.translationService = translationService;
            this.acquisitionService = acquisitionService;
            this.edsTileProcessing = edsTileProcessing;
            this.statisticsService = statisticsService;
            this.dispatcherService = dispatcherService;
            this.selectionService = selectionService;
            this.channelsManager = channelsManager; 
            this.loggingService = loggingService;
            this.jobDirector = jobDirector;
            this.debouncer = debouncer;
            // Decides whether image layers, and not just tile layers, count as a valid selection;
            // it is also passed to the concentration view model.
            StitchingViewEnabled = enableQuantDataOnStitchedLayers;

            // EdsCountsViewModel subscribes to the selection service itself, so its figures update
            // independently of the handlers here.
            EdsCountsViewModel = new EdsCountsViewModel(acquisitionService, statisticsService, dispatcherService, selectionService, loggingService, layersManagerService);
            ElementConcentrationViewModel = new ElementConcentrationViewModel(loggingService, acquisitionService,
                dispatcherService, selectionService, elementConcentrationService, translationService, edsTileProcessing, tileLayerDataCache, 
                processingJobDirector, jobDirector, channelsManager, layersManagerService, debouncer, enableQuantDataOnStitchedLayers);
            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
            selectionService.SelectedTilesChanged += SelectionService_CurrentTilesChanged;
        }

        private void SelectionService_CurrentTilesChanged(object sender, EventArgs e)
        {
            OnSelectedTilesChanged();
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            OnSelectedLayerChanged();
        }

        private void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only renames matter; other property changes of the layer leave LayerName alone.
            if (e.PropertyName == (nameof(ILayer.DisplayName)))
            {
                LayerName = SelectedLayer.DisplayName;
            }
        }

        private void OnSelectedLayerChanged()
        {
            // An image layer is accepted only with stitching view enabled; it gets a layer name
            // but an empty tile label, since it is not a tile layer.
            if (selectionService.CurrentLayer is ITileLayer || (selectionService.CurrentLayer is IImageLayer && StitchingViewEnabled))
            {
                SelectedLayer = selectionService.CurrentLayer;
                OnSelectedTilesChanged();
            }
            else
            {
                // Clearing SelectedLayer also unsubscribes from the old layer's renames, so the
                // fallback name set here is not overwritten.
                LayerName = translationService.Translate("ChemiSem.ElementConcentrationView.TileSetNameNotAvailable");
                SelectedTile = string.Empty;
                SelectedLayer = null;
            }
        }

        private void OnSelectedTilesChanged()
        {
            // The pattern variable shadows the layer field and exists only inside this method.
            if (selectionService.CurrentLayer is ITileLayer layer && selectionService.SelectedTiles != null)
            {
                // This check guards the First calls below, which would throw on a layer with no
                // acquired or queued tile.
                if (layer.Tiles.Any(t => t.Acquired || t.Queued))
                {
                    // Labels are 1-based, so a tile at Row 0, Column 2 shows as "Tile[1,3]". With
                    // no selection the first acquired or queued tile is named, the same rule
                    // EdsCountsViewModel uses for its fallback tile.
                    SelectedTile = selectionService.SelectedTiles.Any() ?
                        $"Tile[{selectionService.SelectedTiles.Last().Row + 1},{selectionService.SelectedTiles.Last().Column + 1}]"
                        : $"Tile[{layer.Tiles.First(t => t.Acquired || t.Queued).Row + 1},{layer.Tiles.First(t => t.Acquired || t.Queued).Column + 1}]";
                }
                else
                {
                    SelectedTile = string.Empty;
                }
            }
            else
            {
                SelectedTile = string.Empty;
            }
        }

        public EdsCountsViewModel EdsCountsViewModel
        {
            get => Get<EdsCountsViewModel>();
            set => Set(value);
        }

        public ElementConcentrationViewModel ElementConcentrationViewModel
        {
            get => Get<ElementConcentrationViewModel>();
            set => Set(value);
        }

        public bool EdsAvailable
        {
            // False when no acquisition service was injected.
            get { return acquisitionService != null && acquisitionService.EdsAvailable; }
        }

        private bool StitchingViewEnabled { get; }
        
        private ILayer SelectedLayer
        {
            get => layer;
            set
            {
                // Unsubscribing before the swap stops a layer that is no longer current from
                // rewriting LayerName. Setting null keeps the old LayerName, so callers set it
                // themselves.
                if (layer != null)
                {
                    layer.PropertyChanged -= Layer_PropertyChanged;
                }

                layer = value;

                if (layer != null)
                {
                    layer.PropertyChanged += Layer_PropertyChanged;
                    LayerName = layer.DisplayName;
                }
            }
        }
        public string LayerName
        {
            get => Get<string>();
            set => Set(value);
        }

        public string SelectedTile
        {
            get => Get<string>();
            set => Set(value);
        }
    }
}
