/*
 * Builds the list of element concentration entries for the layer and tile currently chosen in the
 * selection service, and reports why no list can be shown. Selection, cache, layer-reset,
 * processing and job events all funnel into UpdateState. UpdateState validates the current layer,
 * which sets ErrorMessage or IsLoading. Only when validation passes does it hand UpdateList to the
 * debouncer. UpdateList awaits the entries from the concentration service and assigns them, with
 * the quant map type, on the dispatcher. Handlers on channel and EDS parameter PropertyChanged
 * events are moved whenever CurrentLayer or CurrentEdsParameters is reassigned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Maps.Common;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Project;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;


namespace Maps.Plugin.ChemiSem.ViewModels.AnalyticsPopUp
{
    public class ElementConcentrationViewModel : ViewModelBase
    {
        /// <summary>
        /// Metadata keys read from image layer channel definitions during validation and quant type
        /// detection.
        /// </summary>
        private const string MaxValueKey = "MaxValue";
        private const string IsNormalizedKey = "Normalized";
        private const string ElementKey = "Element";
        /// <summary>
        /// The same text doubles as the Get/Set storage name of the QuantType property and as a
        /// channel metadata key in DetermineQuantMapType.
        /// </summary>
        private const string QuantMapKey = "QuantType";
        private readonly ISelectionService selectionService;
        private readonly IElementConcentrationService elementConcentrationService;
        private readonly ITileLayerDataCache<EdsParameters> tileLayerDataCache;
        private readonly ITranslationService translationService;
        private readonly IEdsTileProcessing edsTileProcessing;
        private readonly IProcessingJobDirector edsProcessingDirector;
        private readonly IDispatcherService dispatcherService;
        private readonly IMixedLoggingService loggingService;
        private readonly IEdsAcquisitionProcessingService processingService;
        private readonly IJobDirector jobDirector;
        private readonly IEdsChannelsManager channelsManager;
        private readonly IEdsAcquisitionService edsAcquisitionService;
        private readonly ILayersManagerService layersManagerService;
        private readonly IDebouncer debouncer;

        /// <summary>
        /// Held in a plain field rather than through Get/Set, so assigning CurrentLayer raises no
        /// property change notification.
        /// </summary>
        private ILayer layer = null;
        private IEdsParameters edsParameters = null;

        /// <summary>
        /// Set once from the constructor flag; when false, image layers fail validation with the
        /// non-tile-set message.
        /// </summary>
        private bool StitchedLayerViewEnabled { get; }

        private readonly object lockDebounceTimer = new object();
        public List<IElementConcentrationDefinition> ElementConcentrationDefinitions
        {
            get => Get<List<IElementConcentrationDefinition>>(nameof(ElementConcentrationDefinitions));
            set => Set(value, nameof(ElementConcentrationDefinitions));
        }

        public string QuantType
        {
            get => Get<string>(QuantMapKey);
            set => Set(value, QuantMapKey);
        }

        /// <summary>
        /// The two choices DetermineQuantMapType picks from; it matches on the enum value for tile
        /// layers and on the enum's text for image layers.
        /// </summary>
        public ObservableCollection<Parameter<QuantMapsType>> QuantMapsTypes { get; } =
            new ObservableCollection<Parameter<QuantMapsType>>
            {
                new Parameter<QuantMapsType>(QuantMapsType.WeightPercentage, "Wt%"),
                new Parameter<QuantMapsType>(QuantMapsType.AtomicPercentage, "At%")
            };

        public string ErrorMessage
        {
            get => Get<string>(nameof(ErrorMessage));
            set
            {
                // Set's result gates the extra notification, so IsErrorState is raised only when
                // the message really changes.
                if (Set(value, nameof(ErrorMessage)))
                {
                    OnPropertyChanged(nameof(IsErrorState));
                }
            }
        }

        public bool IsErrorState => ErrorMessage != string.Empty;

        public bool IsLoading
        {
            get => Get<bool>(nameof(IsLoading));
            set => Set(value, nameof(IsLoading));
        }

        public ILayer CurrentLayer
        {
            get => layer;
            // The old layer's channels are unhooked before the swap; otherwise a previously
            // selected layer's color changes would still reach RecolorChannel against the new
            // list. Only channels present at assignment time are hooked.
            set
            {
                if (layer != null)
                {
                    if (layer is IMultiChannelVisibleLayer multiChannelVisibleLayer)
                    {
                        foreach (var channel in multiChannelVisibleLayer.ChannelDefinitions)
                        {
                            channel.PropertyChanged -= ElementConcentrationViewModel_PropertyChanged;
                        }
                    }
                }

                layer = value;

                if (layer != null)
                {
                    if (layer is IMultiChannelVisibleLayer multiChannelVisibleLayer)
                    {
                        foreach (var channel in multiChannelVisibleLayer.ChannelDefinitions)
                        {
                            channel.PropertyChanged += ElementConcentrationViewModel_PropertyChanged;
                        }
                    }
                }
            }
        }


        public ITile CurrentTile
        {
            get => Get<ITile>(nameof(CurrentTile));
            set => Set(value, nameof(CurrentTile));
        }

        public IEdsParameters CurrentEdsParameters
        {
            get => edsParameters;
            // Same handler swap as CurrentLayer, so parameter edits on a previously selected layer
            // stop triggering refreshes.
            set
            {
                if (edsParameters != null)
                {
                    edsParameters.PropertyChanged -= EdsParameters_PropertyChanged;
                }

                edsParameters = value;

                if (edsParameters != null)
                {
                    edsParameters.PropertyChanged += EdsParameters_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// The last flag becomes StitchedLayerViewEnabled. The constructor only stores the services
        /// and hooks seven events, so nothing is shown until the first selection or cache event
        /// arrives.
        /// </summary>
        public ElementConcentrationViewModel(
            IMixedLoggingService loggingService,
            IEdsAcquisitionService edsAcquisitionService,
            IDispatcherService dispatcherService,
            ISelectionService selectionService,
            IElementConcentrationService elementConcentrationService,
            ITranslationService translationService,
            IEdsTileProcessing edsTileProcessing,
            ITileLayerDataCache<EdsParameters> tileLayerDataCache,
            IProcessingJobDirector edsProcessingDirector,
            IJobDirector jobDirector,
            IEdsChannelsManager channelsManager,
            ILayersManagerService layersManagerService,
            IDebouncer debouncer,
            bool enableQuantDataOnStitcheLayers)
        {
            this.tileLayerDataCache = tileLayerDataCache;
            this.translationService = translationService;
            this.elementConcentrationService = elementConcentrationService;
            this.selectionService = selectionService;
            this.dispatcherService = dispatcherService;
            this.loggingService = loggingService;
            this.edsTileProcessing = edsTileProcessing;
            this.edsProcessingDirector = edsProcessingDirector;
            this.jobDirector = jobDirector;
            this.edsAcquisitionService = edsAcquisitionService;
            this.channelsManager = channelsManager;
            this.layersManagerService = layersManagerService;
            this.debouncer = debouncer;
            StitchedLayerViewEnabled = enableQuantDataOnStitcheLayers;

            layersManagerService.TileLayerReset += LayersManagerService_TileLayerReset;

            tileLayerDataCache.LayerDataCreated += TileLayerDataCache_LayerDataCreated;


            this.selectionService.SelectedTilesChanged += SelectionService_CurrentTilesChanged;
            this.selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;

            this.edsTileProcessing.TileProcessingFinished += EdsTileProcessing_TileProcessingFinished;
            this.edsProcessingDirector.JobCompleted += EdsProcessingDirector_JobCompleted;
            this.jobDirector.JobStopped += JobDirector_JobStopped;
        }

        private void LayersManagerService_TileLayerReset(object sender, TileLayerEventArgs e)
        {
            // Resets of other tile layers are ignored; only a reset of the layer being shown
            // re-runs validation.
            if (e.TileLayer.Guid == CurrentLayer?.Guid)
            {
                UpdateState();
            }
        }

        private void JobDirector_JobStopped(object sender, JobEventArgs e)
        {
            // Checks the director's current job rather than e.Job, so a refresh happens only while
            // a tile layer job for the shown layer is still the current one.
            if (jobDirector.CurrentJob is ITileLayerJob runningJob && CurrentLayer is ITileLayer layer &&
                runningJob.TileLayerGuid == layer.Guid)
            {
                UpdateState();
            }
        }

        private void TileLayerDataCache_LayerDataCreated(object sender, LayerDataArgs<EdsParameters> e)
        {
            // Parameters are re-read for the current layer on every cache event, even one for
            // another layer. The refresh itself runs only when the new data belongs to the shown
            // layer and parameters exist.
            CurrentEdsParameters = tileLayerDataCache.GetParameters(CurrentLayer);
            if (e.Layer is ITileLayer tileLayer && CurrentLayer != null &&
                    CurrentEdsParameters != null && tileLayer.Guid == CurrentLayer.Guid)
            {
                UpdateState();
            }
        }

        private void EdsProcessingDirector_JobCompleted(object sender, JobEventArgs e)
        {
            // Only reprocessing jobs for the shown layer matter; other completed jobs are ignored.
            if (e.Job is IEdsReprocessingJob reprocessingJob && reprocessingJob.TileLayerGuid == CurrentLayer?.Guid)
            {
                UpdateState();
            }
        }

        private void EdsTileProcessing_TileProcessingFinished(object sender, EventArgs e)
        {
            if (jobDirector.CurrentJob is ITileLayerJob job && job.TileLayerGuid == CurrentLayer?.Guid)
            {
                UpdateState();
            }
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            // A null current layer is ignored, so the previous layer and its list stay in place.
            if (selectionService.CurrentLayer != null)
            {
                CurrentLayer = selectionService.CurrentLayer;

                if (CurrentLayer is ITileLayer tileLayer)
                {
                    // Prefers the last selected tile that is queued or acquired. If nothing is
                    // selected or none qualify, it falls back to the layer's first queued or
                    // acquired tile. Example: selection [A acquired, B neither] gives A; an empty
                    // selection gives the first qualifying tile of the layer, or null.
                    CurrentTile =
                        this.selectionService.SelectedTiles?.LastOrDefault(t => t.Queued || t.Acquired) ??
                        tileLayer.Tiles.FirstOrDefault(t => t.Queued || t.Acquired);
                }
                else
                {
                    CurrentTile = null;
                }

                // Parameters must be fetched after CurrentLayer is set and before UpdateState,
                // because validation and DetermineQuantMapType read CurrentEdsParameters.
                CurrentEdsParameters = tileLayerDataCache.GetParameters(CurrentLayer);
                UpdateState();
            }
        }

        private void SelectionService_CurrentTilesChanged(object sender, EventArgs e)
        {
            if (this.selectionService.CurrentLayer != null)
            {
                // Tile selection changes on non-tile layers neither change CurrentTile nor
                // refresh.
                if (this.selectionService.CurrentLayer is ITileLayer tileLayer)
                {
                    CurrentTile = this.selectionService.SelectedTiles?.LastOrDefault(t => t.Queued || t.Acquired) ??
                                  tileLayer.Tiles.FirstOrDefault(t => t.Queued || t.Acquired);
                    UpdateState();
                }
            }
        }

        private void ElementConcentrationViewModel_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (CurrentLayer is IMultiChannelVisibleLayer)
            {
                // Only color properties matter; the recolor updates the existing entry in place
                // without rebuilding the list.
                if (e.PropertyName == "IntensityColor" || e.PropertyName == "DisplayColor")
                {
                    // The cast holds because this handler is attached only to channel definitions
                    // in the CurrentLayer setter.
                    RecolorChannel((IChannelDefinition) sender);
                }
            }
        }

        private void EdsParameters_PropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Parameter edits trigger a refresh only while some tile of the layer is still
            // unacquired; after full acquisition they are ignored.
            if (CurrentLayer is ITileLayer tileLayer && !tileLayer.AllTilesAreAcquired)
            {
                if (e.PropertyName == "ProcessQuantMap" ||
                    e.PropertyName == "Elements" ||
                    e.PropertyName == nameof(IEdsParameters.PerformEdsAcquisition))
                {
                    UpdateState();
                }
            }
        }

        private void UpdateState()
        {
            // ValidateLayer has side effects: it clears IsLoading and ErrorMessage, then sets one
            // of them on failure, so every call rewrites the visible state.
            if (ValidateLayer(CurrentLayer))
            {
                // UpdateList is passed to the debouncer with an interval of 100 instead of being
                // called directly.
                debouncer.Debounce((new Action(UpdateList)), 100);
            }
        }

        /// <summary>
        /// CurrentLayer and CurrentTile are read when the debounced call runs, not when UpdateState
        /// ran. As an async void method, failures of the service call surface nowhere in this
        /// class.
        /// </summary>
        private async void UpdateList()
        {
            var elementList = await elementConcentrationService.ConstructElementListEntries(CurrentLayer, CurrentTile);
            // Results are assigned through the dispatcher so the bound properties change on the
            // dispatcher's thread.
            dispatcherService.Invoke(new Action(() =>
            {
                ElementConcentrationDefinitions = elementList;
                QuantType = DetermineQuantMapType(CurrentLayer);
            }));
        }

        /// <summary>
        /// For tile layers the type comes from the EDS analysis parameters. For image layers it
        /// comes from the first quant channel's QuantType metadata, compared as text with each enum
        /// value's name. First requires a matching entry. Any other case yields an empty string.
        /// </summary>
        private string DetermineQuantMapType(ILayer layer)
        {
            if (layer != null)
            {
                if (layer is ITileLayer)
                {
                    if (CurrentEdsParameters == null)
                    {
                        return string.Empty;
                    }
                    return QuantMapsTypes.First(qmt => qmt.Value == CurrentEdsParameters.EdsAnalysisParameters.QuantMapsType).ToString();
                }
                else if (layer is IImageLayer imageLayer)
                {
                    var quantChannels =
                        channelsManager.GetElementChannelsForMap(imageLayer, EdsMapType.Quant);

                    // Only the first quant channel's metadata is consulted; other channels are not
                    // searched for the key.
                    if (quantChannels.Any() && quantChannels.First().Value.Metadata.ContainsKey(QuantMapKey))
                    {
                        return QuantMapsTypes.First(qmt => qmt.Value.ToString() == quantChannels.First().Value.Metadata[QuantMapKey].ToString())
                            .ToString();
                    }
                }
            }

            return string.Empty;
        }

        private void RecolorChannel(IChannelDefinition channel)
        {
            // Entries are matched by element name against the channel's display name. A null list
            // or no match leaves everything unchanged. The intensity color is copied even when
            // DisplayColor was the property that changed.
            var entry = ElementConcentrationDefinitions?
                .FirstOrDefault(definition => definition.ElementName == channel.DisplayName);
            if (entry != null)
            {
                entry.ElementColor = channel.IntensityColor;
            }
        }

        private bool ValidateLayer(ILayer layer)
        {
            IsLoading = false;
            ErrorMessage = string.Empty;

            // Tile layers always go on to the detailed checks; image layers do so only when
            // stitched-layer viewing is enabled. Null or other layer kinds fail here.
            if (layer is ITileLayer || (layer is IImageLayer && StitchedLayerViewEnabled))
            {
                return IsLayerWithoutErrors(layer);
            }

            ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NonTileSetOrImage");
            return false;
        }

        private bool IsLayerWithoutErrors(ILayer layer)
        {
            // The tile layer checks run in a fixed order and stop at the first failure: something
            // queued or acquired, EDS acquisition on, quant map processing on, at least one
            // element, some tile acquired, then the current tile's own state.
            if (layer is ITileLayer tileLayer)
            {
                var anyQueued = false;
                // A failure while enumerating tiles is logged and treated as nothing queued, so
                // the user sees the no-tiles-queued message rather than an exception.
                try
                {
                    anyQueued = tileLayer.Tiles.Any(t => t.Acquired || t.Queued);
                }
                catch (Exception ex)
                {
                    loggingService.LogError(typeof(ElementConcentrationViewModel),
                        "Error while getting tiles state.", ex, nameof(IsLayerWithoutErrors));
                }


                if (!anyQueued)
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NoTilesAreQueued");
                    return false;
                }

                // Missing parameters count the same as EDS acquisition being off.
                if (CurrentEdsParameters == null || !CurrentEdsParameters.PerformEdsAcquisition)
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NonEDStileSet");
                    return false;
                }

                if (!CurrentEdsParameters.EdsAnalysisParameters.ProcessQuantMap)
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.EDSnoQuantMap");
                    return false;
                }

                if (!CurrentEdsParameters.EdsAnalysisParameters.Elements.Any())
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NoElementsSelected");
                    return false;
                }

                // Same logging fallback as above; an enumeration failure reads as nothing acquired
                // yet.
                var acquired = false;
                try
                {
                    acquired = tileLayer.Tiles.Any(t => t.Acquired);
                }
                catch (Exception ex)
                {
                    loggingService.LogError(typeof(ElementConcentrationViewModel),
                        "Error while getting tiles acquisition state.", ex, nameof(IsLayerWithoutErrors));
                }

                if (!acquired)
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.EDSnotYetAcquired");
                    return false;
                }

                // Example: the layer has acquired tiles but the chosen tile is only queued. If a
                // tile layer job for this layer is running, IsLoading is set and no error message
                // is shown. Otherwise the no-data-for-tile message appears.
                if (CurrentTile != null && !CurrentTile.Acquired)
                {
                    if (jobDirector.IsLayerInRunningJob<ITileLayerJob>(CurrentLayer.Guid) &&
                        CurrentTile.Queued)
                    {
                        IsLoading = true;
                        return false;
                    }
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NoDataForTileAcquired");
                    return false;
                }
            }

            if (layer is IImageLayer imageLayer)
            {
                // Data count as available only when some channel has an element key, some channel
                // has a max value, and at least one quant map channel exists.
                if (!imageLayer.ChannelDefinitions.Any(c => c.Metadata.ContainsKey(ElementKey))
                    ||
                    !imageLayer.ChannelDefinitions.Any(c => c.Metadata.ContainsKey(MaxValueKey))
                    ||
                    !channelsManager.GetElementChannelsForMap(imageLayer, EdsMapType.Quant).Any())
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NoDataAvailable");
                    return false;
                }

                // At least one channel must carry the normalized flag set to true. bool.Parse
                // requires the stored text to be a valid boolean.
                if (!imageLayer.ChannelDefinitions.Any(c => c.Metadata.ContainsKey(IsNormalizedKey) && bool.Parse(c.Metadata[IsNormalizedKey])))
                {
                    ErrorMessage = translationService.Translate("ChemiSem.ElementConcentrationView.NotNormalizedTileSet");
                    return false;
                }
            }

            // Reached by tile layers that passed every check and by image layers whose metadata
            // passed both checks.
            return true;
        }
    }
}
