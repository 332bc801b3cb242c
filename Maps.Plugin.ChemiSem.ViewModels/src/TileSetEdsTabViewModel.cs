/*
 * Backs the EDS tab of one tile layer. Toggles here read and write that layer's EDS parameters,
 * and enablement flags are derived from whether the layer is acquiring, processing, locked, empty
 * or fully acquired. Assigning the layer in the constructor fetches its parameters and hooks
 * layer, lock and parameter events; ServeEdsParameters then builds the child view models and does
 * the first refresh. Later changes from the layer, its lock, the parameters and both job directors
 * go through the debouncer into UpdateState, UpdateAnalysisState and UpdateSpaceEstimation. Two
 * commands reprocess the layer or copy the processed analysis settings back over the current ones,
 * each after a confirmation dialog.
 */
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Project;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.EdsAcquisitionsParameters;
using Maps.Plugins.ViewModels.Validation.Base;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using ChemiSemSal.EdsAnalysis.Interface;
using ChemiSemSal.Utilities;
using QuantMapsType = Maps.Plugin.ChemiSem.Manager.Interfaces.QuantMapsType;
using Color = System.Windows.Media.Color;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Plugin.ChemiSem.ViewModels
{
    /// <summary>
    /// Rules, Get, Set and OnPropertyChanged are inherited; AddRules attaches one rule, keyed by
    /// the process command's name.
    /// </summary>
    public class TileSetEdsTabViewModel : ValidationViewModelBase
    {
        /// <summary>
        /// Written only through CurrentTileLayer, so the layer and lock event subscriptions move
        /// with the value.
        /// </summary>
        private ITileLayer currentTileLayer;
        /// <summary>
        /// Written only through EdsParameters, so its PropertyChanged subscription follows the
        /// current object; ProcessTileLayer reads this field directly.
        /// </summary>
        private IEdsParameters edsParameters;

        private readonly IJobDirector jobDirector;
        private readonly IDebouncer debouncer;
        private readonly IEdsStatisticsService statisticsService;
        private readonly ILayerLockService layerLockService;
        private readonly IMixedLoggingService loggingService;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        private readonly IProcessingJobDirector processingJobDirector;
        private readonly IDialogService dialogService;
        private readonly IDialogFactoryService dialogFactoryService;
        private readonly IDispatcherService dispatcherService;
        private readonly ITranslationService translationService;
        private readonly IChemiSemTileLayerManager chemiSemTileLayerManager;
        private readonly IEdsParametersProvider edsParametersProvider;
        private readonly IChemiSemTileLayerValidation tileLayerValidation;
        private readonly IEdsChannelsManager edsChannelsManager;
        private readonly IEdsSpaceEstimateProvider edsSpaceEstimateProvider;
        private bool canReprocessEdsData;
        /// <summary>
        /// Plain field read by the revert command's can-execute; UpdateAnalysisState writes it and
        /// then raises RaiseCanExecuteChanged, since nothing else notifies on it.
        /// </summary>
        private bool CanRevertEdsData;
        
        private IEdsParametersViewModel edsParametersViewModel;
        private EdsTargetElementsViewModel edsTargetElementsViewModel;

        /// <summary>
        /// Reads false while the layer has no EDS parameters. This setter raises no change itself;
        /// UpdateState, run through EdsParameters_PropertyChanged, re-announces it when the
        /// parameters object reports the change.
        /// </summary>
        public bool PerformEdsAcquisition
        {
            get { return EdsParameters?.PerformEdsAcquisition == true; }
            set
            {
                // Turning acquisition on for a layer without parameters first prepares the layer
                // through the manager, then fetches the parameters. Assigning them through the
                // property attaches the PropertyChanged handler before the flag is set below.
                // ServeEdsParameters then rebuilds the element and parameter child view models for
                // the new object.
                if (value && EdsParameters == null)
                {
                    chemiSemTileLayerManager.UpdateTileLayerForEds(CurrentTileLayer);
                    EdsParameters = edsParametersProvider.GetEdsParameters(CurrentTileLayer);
                    ServeEdsParameters();
                }
                EdsParameters.PerformEdsAcquisition = value;
            }
        }

        public bool CombineWithBseAcquisition
        {
            get { return EdsParameters?.CombineWithBseAcquisition == true; }
            set
            {
                // The early return keeps the child parameter view model from being disposed and
                // rebuilt when the value does not change.
                if (EdsParameters.CombineWithBseAcquisition == value) return;

                EdsParameters.CombineWithBseAcquisition = value;
                // Swaps between the combined and the independent parameter view model to match the
                // new flag.
                SetEdsParametersViewModel();
                OnPropertyChanged(nameof(CombineWithBseAcquisition));
            }
        }

        public bool ProcessCountMap
        {
            get { return EdsAnalysisParameters?.ProcessCountMap == true; }
            set
            {
                EdsAnalysisParameters.ProcessCountMap = value;
                // Two follow-up rules, which can only turn StoreEdsData on and NormalizeMaps off.
                // Example: on a layer with no acquired tiles and ProcessQuantMap false, setting
                // this to false forces StoreEdsData to true and clears NormalizeMaps. Turning
                // either map back on does not reset StoreEdsData.
                StoreEdsData |= !ProcessCountMap && !ProcessQuantMap && TileLayerEmpty;
                NormalizeMaps &= ProcessCountMap || ProcessQuantMap;
            }
        }

        public bool ProcessQuantMap
        {
            get { return EdsAnalysisParameters?.ProcessQuantMap == true; }
            set
            {
                // Same follow-up rules as ProcessCountMap, so whichever of the two toggles
                // changes, the store and normalize flags end up in the same state.
                EdsAnalysisParameters.ProcessQuantMap = value;
                StoreEdsData |= !ProcessCountMap && !ProcessQuantMap && TileLayerEmpty;
                NormalizeMaps &= ProcessCountMap || ProcessQuantMap;
            }
        }

        /// <summary>
        /// Pass-through to the analysis parameters; the getter reads false when there are none.
        /// </summary>
        public bool StoreEdsData
        {
            get { return EdsAnalysisParameters?.StoreEdsData == true; }
            set { EdsAnalysisParameters.StoreEdsData = value; }
        }

        public bool NormalizeMaps
        {
            get { return EdsAnalysisParameters?.NormalizeMaps == true; }
            set { EdsAnalysisParameters.NormalizeMaps = value; }
        }

        /// <summary>
        /// Maps the stored enum value to its entry in QuantMapsTypes; yields null when there are no
        /// parameters or no entry matches.
        /// </summary>
        public Parameter<QuantMapsType> QuantMapsType
        {
            get
            {
                return QuantMapsTypes.FirstOrDefault(qmt => qmt.Value == EdsAnalysisParameters?.QuantMapsType);
            }
            set
            {
                // An unchanged value returns early, so no change notification is raised.
                if (EdsAnalysisParameters.QuantMapsType == value.Value) return;

                EdsAnalysisParameters.QuantMapsType = value.Value;
                OnPropertyChanged(nameof(QuantMapsType));
            }
        }

        /// <summary>
        /// Same lookup-and-compare pattern as QuantMapsType, over SegmentationTypes.
        /// </summary>
        public Parameter<SegmentationType> SegmentationType
        {
            get
            {
                return SegmentationTypes.FirstOrDefault(sgt => sgt.Value == EdsAnalysisParameters?.SegmentationType);
            }
            set
            {
                if (EdsAnalysisParameters.SegmentationType == value.Value) return;

                EdsAnalysisParameters.SegmentationType = value.Value;
                OnPropertyChanged(nameof(SegmentationType));
            }
        }

        /// <summary>
        /// Fixed choice lists for the selectors; the getters above return these same instances, so
        /// a selector can match its selection by reference.
        /// </summary>
        public ObservableCollection<Parameter<QuantMapsType>> QuantMapsTypes { get; } = new ObservableCollection<Parameter<QuantMapsType>>
        {
            new Parameter<Manager.Interfaces.QuantMapsType>(Manager.Interfaces.QuantMapsType.WeightPercentage, "Weight Percentage"),
            new Parameter<Manager.Interfaces.QuantMapsType>(Manager.Interfaces.QuantMapsType.AtomicPercentage, "Atomic Percentage"),
        };

        public ObservableCollection<Parameter<SegmentationType>> SegmentationTypes { get; } = new ObservableCollection<Parameter<Manager.Interfaces.SegmentationType>>
        {
            new Parameter<Manager.Interfaces.SegmentationType>(Manager.Interfaces.SegmentationType.Regular, "Regular"),
            new Parameter<Manager.Interfaces.SegmentationType>(Manager.Interfaces.SegmentationType.ObjectBased, "Object-based"),
        };

        /// <summary>
        /// Setup needs EDS online, a ready layer (present, not processing, not acquiring, not
        /// locked) and no acquired tiles yet.
        /// </summary>
        public bool CanSetupEds => EdsOnline && TileLayerReady && TileLayerEmpty;

        /// <summary>
        /// Same as CanSetupEds, plus acquisition switched on.
        /// </summary>
        public bool CanEditAcquisitionParameters => EdsOnline && PerformEdsAcquisition && TileLayerReady && TileLayerEmpty;

        /// <summary>
        /// Two routes while EDS is enabled. Before acquisition, it matches
        /// CanEditAcquisitionParameters but does not need EDS online. After acquisition, it needs a
        /// fully acquired layer with parameters, stored EDS data and no processing job on it. The
        /// EdsParameters null check comes before EdsDataStored, which dereferences EdsParameters.
        /// </summary>
        public bool CanChangeProcessingParameters =>
            EdsEnabled &&
            (
                (PerformEdsAcquisition && TileLayerReady && TileLayerEmpty) ||
                (TileLayerCompleted && EdsParameters != null && EdsDataStored && !TileLayerProcessing)
            );

        /// <summary>
        /// Storing raw data can be changed freely while a map is produced or once the layer is
        /// fully acquired.
        /// </summary>
        public bool CanChangeEdsDataStore => ProcessCountMap || ProcessQuantMap || TileLayerCompleted;

        /// <summary>
        /// Fixed at construction from the chemiSemEnabled argument.
        /// </summary>
        private bool EdsEnabled { get; }

        /// <summary>
        /// Fixed at construction from the chemiSemOnline argument.
        /// </summary>
        private bool EdsOnline { get; }

        public bool CanChangeNormalization => ProcessCountMap || ProcessQuantMap;

        /// <summary>
        /// Besides storing the value, it raises a change under the process command's name, which is
        /// the key of the rule added in AddRules. It also recomputes the space estimates, because
        /// the estimator receives this flag.
        /// </summary>
        private bool CanReprocessEdsData
        {
            get { return canReprocessEdsData; }
            set
            {
                canReprocessEdsData = value;

                OnPropertyChanged(nameof(ProcessEdsAnalysisCommand));

                UpdateSpaceEstimation();
            }
        }

        /// <summary>
        /// Uses the last processed analysis settings when they exist, otherwise the current ones.
        /// Example: processed StoreEdsData false and current true gives false, so data discarded by
        /// the last run counts as not stored.
        /// </summary>
        private bool EdsDataStored => (EdsParameters.EdsAnalysisParametersProcessed ?? EdsParameters.EdsAnalysisParameters).StoreEdsData;

        /// <summary>
        /// Estimates are held in the inherited property store and stay null until the first
        /// estimate is written.
        /// </summary>
        public long? CountMapSpaceEstimation { get => Get<long?>(); private set => Set(value); }

        public long? QuantMapSpaceEstimation { get => Get<long?>(); private set => Set(value); }

        public long? EdsDataSpaceEstimation { get => Get<long?>(); private set => Set(value); }

        /// <summary>
        /// Created in the constructor; their can-execute delegates read the two reprocess/revert
        /// flags each time they are queried.
        /// </summary>
        public IMapsCommand ProcessEdsAnalysisCommand { get; }
        public IMapsCommand RevertEdsAnalysisParametersCommand { get; }

        /// <summary>
        /// Replacing the child disposes the previous one, so this view model owns whichever
        /// instance it holds. Assigning the same instance does nothing.
        /// </summary>
        public IEdsParametersViewModel TileSetEdsParametersViewModel
        {
            get
            {
                return edsParametersViewModel;
            }
            set
            {
                if (edsParametersViewModel != value)
                {
                    edsParametersViewModel?.Dispose();
                    
                    edsParametersViewModel = value;
                    OnPropertyChanged(nameof(TileSetEdsParametersViewModel));
                }
            }
        }
        /// <summary>
        /// Same ownership rule as TileSetEdsParametersViewModel: the previous instance is disposed
        /// on replacement.
        /// </summary>
        public EdsTargetElementsViewModel ElementSettingsParameterViewModel
        {
            get
            {
                return edsTargetElementsViewModel;
            }
            private set
            {
                if (edsTargetElementsViewModel != value)
                {
                    edsTargetElementsViewModel?.Dispose();

                    edsTargetElementsViewModel = value;
                    OnPropertyChanged(nameof(ElementSettingsParameterViewModel));
                }
            }
        }
        /// <summary>
        /// Owned here; disposed before each rebuild in ServeEdsParameters and in OnDispose.
        /// </summary>
        private EdsElements EdsElements { get; set; }

        /// <summary>
        /// The order matters. The layer assignment fetches the parameters that ServeEdsParameters
        /// reads, and the commands must exist before ServeEdsParameters, because
        /// UpdateAnalysisState queues RaiseCanExecuteChanged on both of them.
        /// </summary>
        public TileSetEdsTabViewModel(
            ITileLayer tileLayer,
            IAcquisitionJobDirector acquisitionJobDirector,
            IProcessingJobDirector processingJobDirector,
            IEdsChannelsManager edsChannelsManager,
            IChemiSemTileLayerValidation tileLayerValidation,
            ILayerLockService layerLockService,
            IMixedLoggingService loggingService,
            IDialogService dialogService,
            IDialogFactoryService dialogFactoryService,
            IDispatcherService dispatcherService,
            ITranslationService translationService,
            IChemiSemTileLayerManager chemiSemTileLayerManager,
            IEdsParametersProvider edsParametersProvider,
            IEdsStatisticsService statisticsService,
            IEdsSpaceEstimateProvider edsSpaceEstimateProvider,
            IJobDirector jobDirector,
            IDebouncer debouncer,
            bool chemiSemEnabled,
            bool chemiSemOnline)
        {
            EdsEnabled = chemiSemEnabled;
            EdsOnline = chemiSemOnline;
            this.jobDirector = jobDirector;
            this.statisticsService = statisticsService;
            this.chemiSemTileLayerManager = chemiSemTileLayerManager;
            this.edsParametersProvider = edsParametersProvider;
            this.tileLayerValidation = tileLayerValidation;
            this.translationService = translationService;
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.processingJobDirector = processingJobDirector;
            this.loggingService = loggingService;
            this.layerLockService = layerLockService;
            this.dialogService = dialogService;
            this.dialogFactoryService = dialogFactoryService;
            this.dispatcherService = dispatcherService;
            this.edsChannelsManager = edsChannelsManager;
            this.edsSpaceEstimateProvider = edsSpaceEstimateProvider;
            this.debouncer = debouncer;

            // Goes through the property setter, which loads the layer's EDS parameters and
            // subscribes to layer, lock and parameter events.
            CurrentTileLayer = tileLayer;

            // Both directors share the same two handlers, because either one can start or stop
            // work on this layer.
            acquisitionJobDirector.CurrentJobChanged += JobDirector_CurrentJobChanged;
            acquisitionJobDirector.StateChanged += JobDirector_StateChanged;
            processingJobDirector.CurrentJobChanged += JobDirector_CurrentJobChanged;
            processingJobDirector.StateChanged += JobDirector_StateChanged;
            statisticsService.OnMapsEstimatesChanged += StatisticsService_OnMapsEstimatesChanged;
            statisticsService.OnRawDataEstimateChanged += StatisticsService_OnRawDataEstimateChanged;

            ProcessEdsAnalysisCommand = new MapsCommand(_ => ProcessTileLayer(), () => CanReprocessEdsData, nameof(ProcessEdsAnalysisCommand));
            RevertEdsAnalysisParametersCommand = new MapsCommand(_ => RevertEdsAnalysisParameters(), () => CanRevertEdsData, nameof(RevertEdsAnalysisParametersCommand));

            AddRules();
            ServeEdsParameters();
        }

        /// <summary>
        /// Rebuilds everything that depends on the current parameters object. The element model and
        /// its view model are recreated, with the colour palette converted to WPF colours.
        /// Validation watches the layer only when EDS is online and parameters exist. The parameter
        /// child view model is chosen again. The last three calls refresh the notifications, the
        /// command flags and the space estimates.
        /// </summary>
        private void ServeEdsParameters()
        {
            EdsElements?.Dispose();
            EdsElements = new EdsElements(EdsParameters);
            ElementSettingsParameterViewModel = new EdsTargetElementsViewModel(
                                                    EdsElements,
                                                    dialogFactoryService,
                                                    true,
                                                    SolidColorPalette.Colors.Select(c => Color.FromRgb(c.R, c.G, c.B)).ToList());
            if (EdsOnline && EdsParameters != null)
            {
                tileLayerValidation.WatchOverTileLayer(CurrentTileLayer);
            }
            SetEdsParametersViewModel();
            UpdateState();
            UpdateAnalysisState();
            UpdateSpaceEstimation();
        }

        /// <summary>
        /// The combined variant is tested first. CombineWithBseAcquisition reads false without
        /// parameters, so both concrete variants are created only when parameters exist, and the
        /// child becomes null otherwise.
        /// </summary>
        private void SetEdsParametersViewModel()
        {
            if (CombineWithBseAcquisition)
            {
                TileSetEdsParametersViewModel = new TileSetCombinedEdsParametersViewModel(
                                                    CurrentTileLayer,
                                                    edsParametersProvider,
                                                    processingJobDirector,
                                                    loggingService,
                                                    dialogService,
                                                    dialogFactoryService,
                                                    dispatcherService);
            }
            else if (EdsParameters != null)
            {
                TileSetEdsParametersViewModel = new TileSetIndependentEdsParametersViewModel(
                                                    CurrentTileLayer,
                                                    edsParametersProvider,
                                                    processingJobDirector,
                                                    loggingService,
                                                    dialogService,
                                                    dialogFactoryService,
                                                    dispatcherService);
            }
            else
            {
                TileSetEdsParametersViewModel = null;
            }
        }

        /// <summary>
        /// On a change, handlers are detached from the old layer and from its lock entry, looked up
        /// by the layer's Guid. The new layer's parameters are then fetched, which may be null, and
        /// the handlers are attached to the new layer.
        /// </summary>
        private ITileLayer CurrentTileLayer
        {
            get
            {
                return currentTileLayer;
            }
            set
            {
                if (currentTileLayer != value)
                {
                    if (currentTileLayer != null)
                    {
                        currentTileLayer.PropertyChanged -= CurrentTileLayer_PropertyChanged;
                        currentTileLayer.DataSizeParameterChanged -= CurrentTileLayer_DataSizeChanged;
                        layerLockService[currentTileLayer.Guid].IsLockedChanged -= LayerLockService_IsLockedChanged;
                    }

                    currentTileLayer = value;
                    // Fetched before the new subscriptions are added. The EdsParameters setter
                    // moves its own PropertyChanged handler to the returned object.
                    EdsParameters = edsParametersProvider.GetEdsParameters(currentTileLayer);

                    if (currentTileLayer != null)
                    {
                        currentTileLayer.PropertyChanged += CurrentTileLayer_PropertyChanged;
                        layerLockService[currentTileLayer.Guid].IsLockedChanged += LayerLockService_IsLockedChanged;
                        currentTileLayer.DataSizeParameterChanged += CurrentTileLayer_DataSizeChanged;
                    }
                }
            }
        }

        /// <summary>
        /// The setter detaches PropertyChanged from the outgoing object and attaches it to the
        /// incoming one; the same instance is ignored.
        /// </summary>
        private IEdsParameters EdsParameters
        {
            get { return edsParameters; }
            set
            {
                if (edsParameters != value)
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
        }

        /// <summary>
        /// Fire-and-forget refresh of all three estimates. The maps estimate is awaited and depends
        /// on CanReprocessEdsData; the raw-data estimate is computed synchronously afterwards.
        /// Without parameters or a layer, the old values stay.
        /// </summary>
        private async void UpdateSpaceEstimation()
        {
            if (EdsParameters != null && CurrentTileLayer != null)
            {
                var estimates = await edsSpaceEstimateProvider.EstimateSpaceNeededForEdsMaps(CurrentTileLayer, EdsParameters, CanReprocessEdsData);
                QuantMapSpaceEstimation = estimates.Quant;
                CountMapSpaceEstimation = estimates.Count;
                EdsDataSpaceEstimation = edsSpaceEstimateProvider.EstimateSpaceForRawEdsData(CurrentTileLayer, EdsParameters);
            }
        }

        /// <summary>
        /// Refreshes only the raw-data estimate, in response to the statistics service.
        /// </summary>
        private async Task OnRawEstimationsChanged()
        {
            if (EdsParameters != null && CurrentTileLayer != null)
            {
                EdsDataSpaceEstimation = edsSpaceEstimateProvider.EstimateSpaceForRawEdsData(CurrentTileLayer, EdsParameters);
            }
        }
        /// <summary>
        /// Refreshes only the count and quant map estimates, in response to the statistics service.
        /// </summary>
        private async Task OnMapsEstimationsChanged()
        {
            if (EdsParameters != null && CurrentTileLayer != null)
            {
                var estimates = await edsSpaceEstimateProvider.EstimateSpaceNeededForEdsMaps(CurrentTileLayer, EdsParameters, CanReprocessEdsData);
                QuantMapSpaceEstimation = estimates.Quant;
                CountMapSpaceEstimation = estimates.Count;
            }
        }

        /// <summary>
        /// Null without parameters, which is why the analysis getters use ?. and read false or
        /// null.
        /// </summary>
        private IEdsAnalysisParameters EdsAnalysisParameters => EdsParameters?.EdsAnalysisParameters;

        /// <summary>
        /// The Can* flags are computed and raise nothing of their own, so this announces them all
        /// whenever layer, lock, job or parameter state may have moved.
        /// </summary>
        private void UpdateState()
        {
            OnPropertyChanged(nameof(CombineWithBseAcquisition));
            OnPropertyChanged(nameof(PerformEdsAcquisition));
            OnPropertyChanged(nameof(CanSetupEds));
            OnPropertyChanged(nameof(CanChangeProcessingParameters));
            OnPropertyChanged(nameof(CanChangeNormalization));
            OnPropertyChanged(nameof(CanChangeEdsDataStore));

            OnPropertyChanged(nameof(CanEditAcquisitionParameters));
        }

        /// <summary>
        /// Raised immediately on every parameter change, so the bound toggles and selectors follow
        /// the parameters object.
        /// </summary>
        private void UpdateParameters()
        {
            OnPropertyChanged(nameof(ProcessCountMap));
            OnPropertyChanged(nameof(ProcessQuantMap));
            OnPropertyChanged(nameof(StoreEdsData));
            OnPropertyChanged(nameof(NormalizeMaps));
            OnPropertyChanged(nameof(QuantMapsType));
            OnPropertyChanged(nameof(SegmentationType));
            OnPropertyChanged(nameof(CanChangeNormalization));
            OnPropertyChanged(nameof(CanChangeEdsDataStore));
        }

        /// <summary>
        /// Compares the current analysis settings with the processed ones. Revert needs no running
        /// processing, a difference, and an existing processed run. Reprocess also needs a fully
        /// acquired layer, acquisition switched on and stored EDS data, plus either unfinished
        /// processing or a real difference. Example: a finished layer whose quant type was changed,
        /// with data stored, enables both commands.
        /// </summary>
        private void UpdateAnalysisState()
        {
            if (EdsAnalysisParameters != null)
            {
                var difResult = EdsAnalysisParameters.CompareTo(EdsParameters.EdsAnalysisParametersProcessed);

                CanRevertEdsData = !TileLayerProcessing && !difResult.Equal && !difResult.NotProcessed;
                
                CanReprocessEdsData =
                    !TileLayerProcessing &&
                    TileLayerCompleted &&
                    EdsParameters.PerformEdsAcquisition &&
                    (!EdsParameters.EdsProcessingCompleted ||
                     (!difResult.Equal && !difResult.NotProcessed)) &&
                    EdsDataStored;
            }
            else
            {
                CanReprocessEdsData = false;
                CanRevertEdsData = false;
            }

            // The can-execute refresh is queued through the dispatcher service instead of being
            // raised inline here.
            dispatcherService.BeginInvoke(() =>
            {
                ProcessEdsAnalysisCommand.RaiseCanExecuteChanged();

                RevertEdsAnalysisParametersCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Nothing happens when the settings already match a completed processing run. Any
        /// difference needs the user's confirmation first. A reprocess, a delete or a
        /// never-processed or unfinished layer queues a job; a change limited to colors recolors in place.
        /// </summary>
        private void ProcessTileLayer()
        {
            // The processed settings are the baseline. Equal settings on unfinished processing
            // skip the dialog and still queue a job below.
            var difResult = EdsAnalysisParameters.CompareTo(EdsParameters.EdsAnalysisParametersProcessed);

            var icon = MessageDialog.DialogIcon.Warning;
            var warningMessage = string.Empty;
            if (difResult.Equal && edsParameters.EdsProcessingCompleted)
            {
                loggingService.LogWarning(typeof(TileSetEdsTabViewModel), "ProcessTileLayer called when no processing is required.");
                return;
            }

            // A reprocess message takes precedence over a recolor message. A delete request
            // switches the icon to an error and appends its own text. Example: reprocess plus
            // delete reads "This tile set will be reprocessed. Then all EDS data…", followed by
            // the warning line. Any answer other than Yes stops here.
            if (!difResult.Equal)
            {
                if (difResult.AnyReprocessRequested || difResult.NotProcessed)
                {
                    warningMessage = "This tile set will be reprocessed.";
                }
                else if (difResult.ColorsChanged)
                {
                    warningMessage = "This tile set will be recolored.";
                }
                if (difResult.DeleteEdsDataRequested)
                {
                    icon = MessageDialog.DialogIcon.Error;
                    if (string.IsNullOrEmpty(warningMessage))
                    {
                        warningMessage = "All EDS data in this tile set will be deleted.";
                    }
                    else
                    {
                        warningMessage += " Then all EDS data in this tile set will be deleted.";
                    }
                    warningMessage += "\r\nWarning: If EDS data is deleted, the tile set cannot be reprocessed again.";
                }

                if (MessageDialog.Result.Yes !=
                    dialogService.ShowMessage("Reprocess Tile Set",
                        $"{warningMessage}\r\n\r\nDo you wish to continue?",
                        MessageDialog.ButtonPreset.YesNo,
                        icon)) return;
            }

            // A job for this layer that is still in the initial state and can be started is taken
            // off the queue, so the new job replaces it.
            if (difResult.AnyReprocessRequested || difResult.DeleteEdsDataRequested || difResult.NotProcessed || !EdsParameters.EdsProcessingCompleted)
            {
                var queuedJob = processingJobDirector.FindJob<IEdsReprocessingJob>(
                    job => job.Contains(CurrentTileLayer.Guid) &&
                           job.JobState == JobState.Initial &&
                           job.CanBeStarted);
                if (queuedJob != null)
                {
                    processingJobDirector.DequeueJob(queuedJob);
                }

                processingJobDirector.QueueJob(new EdsReprocessingJob(CurrentTileLayer));
            }
            else if (difResult.ColorsChanged)
            {
                // A colour-only change is applied to the existing channels. The current settings
                // are then copied into the processed ones, so the next comparison is equal and the
                // command flags are refreshed right away.
                RecolorChannels(CurrentTileLayer, EdsAnalysisParameters);
                EdsParameters.EdsAnalysisParametersProcessed.CopyFrom(EdsParameters.EdsAnalysisParameters);
                UpdateAnalysisState();
            }
        }

        private void RecolorChannels(ITileLayer tileLayer, IEdsAnalysisParameters edsAnalysisParameters)
        {
            loggingService.LogTrace(typeof(TileSetEdsTabViewModel), "Recoloring channels");
            edsChannelsManager.RecolorChannels(tileLayer, edsAnalysisParameters);
        }

        /// <summary>
        /// Without a processed run there is nothing to copy, so confirming changes nothing.
        /// Otherwise the current settings are overwritten by the processed ones.
        /// </summary>
        private void RevertEdsAnalysisParameters()
        {
            if (MessageDialog.Result.Yes !=
                dialogService.ShowMessage("Revert changes",
                    $"Do you want to revert changes to the EDS analysis parameters?",
                    MessageDialog.ButtonPreset.YesNo,
                    MessageDialog.DialogIcon.Warning)) return;

            if (EdsParameters.EdsAnalysisParametersProcessed != null)
            {
                EdsParameters.EdsAnalysisParameters.CopyFrom(EdsParameters.EdsAnalysisParametersProcessed);
            }
        }

        /// <summary>
        /// Ready means a layer exists and no acquisition, processing job or lock currently holds
        /// it.
        /// </summary>
        private bool TileLayerReady => CurrentTileLayer != null && !TileLayerProcessing && !TileLayerAcquiring && !TileLayerLocked;

        private bool TileLayerProcessing => DetermineIfTileLayerIsCurrentlyProcessing();

        private bool TileLayerAcquiring => DetermineIfTileLayerIsCurrentlyAcquiring();

        /// <summary>
        /// Uses == false so that a missing layer counts as neither empty nor completed.
        /// </summary>
        private bool TileLayerEmpty => CurrentTileLayer?.HasAcquiredTiles == false;

        private bool TileLayerCompleted => CurrentTileLayer?.AllTilesAreAcquired == true;

        /// <summary>
        /// With no layer, Guid.Empty is used as the lock key.
        /// </summary>
        private bool TileLayerLocked => layerLockService[CurrentTileLayer?.Guid ?? Guid.Empty].IsLocked;

        /// <summary>
        /// True only while the acquisition director is running or interrupted and its current job
        /// is a tile-layer job that contains this layer. An interrupted job still counts as busy.
        /// </summary>
        private bool DetermineIfTileLayerIsCurrentlyAcquiring()
        {
            if (CurrentTileLayer != null)
            {
                if (acquisitionJobDirector.State == JobState.Interrupted ||
                    acquisitionJobDirector.State == JobState.Running)
                {
                    if (acquisitionJobDirector.CurrentJob is ITileLayerJob tileLayerJob)
                    {
                        return tileLayerJob.Contains(CurrentTileLayer.Guid);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as for acquisition, against the processing director.
        /// </summary>
        private bool DetermineIfTileLayerIsCurrentlyProcessing()
        {
            if (CurrentTileLayer != null)
            {
                if (processingJobDirector.State == JobState.Interrupted ||
                    processingJobDirector.State == JobState.Running)
                {
                    if (processingJobDirector.CurrentJob is ITileLayerJob tileLayerJob)
                    {
                        return tileLayerJob.Contains(CurrentTileLayer.Guid);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Bridges the event to the task-returning refresh; the await has to run inside an async
        /// void handler.
        /// </summary>
        private async void StatisticsService_OnRawDataEstimateChanged(object sender, EventArgs e)
        {
            await OnRawEstimationsChanged();
        }

        private async void StatisticsService_OnMapsEstimatesChanged(object sender, EventArgs e)
        {
            await OnMapsEstimationsChanged();
        }

        /// <summary>
        /// Locking or unlocking the layer changes TileLayerReady, so the Can* flags are
        /// re-announced.
        /// </summary>
        private void LayerLockService_IsLockedChanged(object sender, LockChangedEventArgs lockChangedEventArgs)
        {
            debouncer.Debounce(UpdateState, 100);
        }

        /// <summary>
        /// The parameter notifications go out immediately. The Can* flags and the estimates are
        /// debounced, with a delay of 100. Analysis state is recomputed only when the analysis
        /// settings, the processed settings or the completion flag change.
        /// </summary>
        private void EdsParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateParameters();
            debouncer.Debounce(UpdateState, 100);

            if (e.PropertyName == nameof(IEdsParameters.EdsAnalysisParameters) ||
                e.PropertyName == nameof(IEdsParameters.EdsAnalysisParametersProcessed) ||
                e.PropertyName == nameof(IEdsParameters.EdsProcessingCompleted))
            {
                debouncer.Debounce(UpdateAnalysisState, 100);
            }

            debouncer.Debounce(UpdateSpaceEstimation, 100);
        }

        /// <summary>
        /// A change in rows or columns resets the acquired-data estimate and recounts processed
        /// tiles from the acquired ones. Example: 12 tiles acquired out of 20 sets ProcessedTiles
        /// to 12. Estimates are refreshed only while no tile is acquired.
        /// </summary>
        private void CurrentTileLayer_DataSizeChanged(object sender, string e)
        {
            if (e == "Rows" || e == "Columns")
            {
                if (EdsParameters != null)
                {
                    statisticsService.ResetAcquiredEstimation(CurrentTileLayer, EdsParameters);
                    EdsParameters.ProcessedTiles = CurrentTileLayer.Tiles.Count(t => t.Acquired);
                }
            }

            if (CurrentTileLayer != null)
            {
                if (!CurrentTileLayer.Tiles.Any(t => t.Acquired))
                {
                    debouncer.Debounce(UpdateSpaceEstimation, 100);
                }
            } 
        }

        /// <summary>
        /// Any layer property can affect the readiness and completion checks, so both the flags and
        /// the analysis state are refreshed.
        /// </summary>
        private void CurrentTileLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            debouncer.Debounce(UpdateState, 100);
            debouncer.Debounce(UpdateAnalysisState, 100);
        }

        /// <summary>
        /// A start, stop or interruption changes the acquiring and processing checks.
        /// </summary>
        private void JobDirector_StateChanged(object sender, EventArgs e)
        {
            debouncer.Debounce(UpdateState, 100);
            debouncer.Debounce(UpdateAnalysisState, 100);
        }

        /// <summary>
        /// A new current job may target this layer, so both the estimates and the analysis state
        /// are recomputed.
        /// </summary>
        private void JobDirector_CurrentJobChanged(object sender, CurrentJobChangedEventArgs e)
        {
            debouncer.Debounce(UpdateSpaceEstimation, 100);
            debouncer.Debounce(UpdateAnalysisState, 100);
        }

        /// <summary>
        /// Setting the layer to null detaches the layer and lock handlers through its setter.
        /// Director and statistics handlers are removed, the owned child objects are disposed, and
        /// validation stops watching the layer.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                CurrentTileLayer = null;
                acquisitionJobDirector.CurrentJobChanged -= JobDirector_CurrentJobChanged;
                acquisitionJobDirector.StateChanged -= JobDirector_StateChanged;
                processingJobDirector.CurrentJobChanged -= JobDirector_CurrentJobChanged;
                processingJobDirector.StateChanged -= JobDirector_StateChanged;
                statisticsService.OnMapsEstimatesChanged -= StatisticsService_OnMapsEstimatesChanged;
                statisticsService.OnRawDataEstimateChanged -= StatisticsService_OnRawDataEstimateChanged;
                TileSetEdsParametersViewModel?.Dispose();
                ElementSettingsParameterViewModel?.Dispose();
                EdsElements?.Dispose();
                tileLayerValidation?.UnWatchCurrentTileLayer();
            }

            base.OnDispose(disposing);
        }


        /// <summary>
        /// The message delegate returns null while reprocessing is unavailable, otherwise the
        /// translated tooltip text; the third argument reads ShowReprocessingWarning.
        /// </summary>
        protected void AddRules()
        {
            Rules.Add(
                nameof(ProcessEdsAnalysisCommand),
                () =>
                {
                    if (!CanReprocessEdsData) return null;

                    return translationService.Translate(WarningUid);
                },
                () => ShowReprocessingWarning, true);
        }

        /// <summary>
        /// The inverse of CanReprocessEdsData, passed as the rule's second delegate.
        /// </summary>
        private bool ShowReprocessingWarning
            => !CanReprocessEdsData;

        /// <summary>
        /// Translation key for the reprocessing tooltip, resolved through translationService in
        /// AddRules.
        /// </summary>
        private string WarningUid
            => "ChemiSem.AcquisitionTab.ReprocessingTooltip";
    }
}
