/*
 * Backs the acquisition settings tab for the tile layer currently selected in the selection
 * service. When the selection changes, it fetches or creates that layer's mineralogy parameters
 * and hands the same instance to each child view model, one per setting group. Changes flow back
 * up three ways: any parameter property change refreshes every child's UI, primary-property
 * changes from four children trigger whole-set validation, and tile-layer or job-director events
 * recompute which controls are enabled. Validation messages are gathered into one list and exposed
 * as object-level errors, not per property. The selection, job-director and parameter
 * subscriptions are removed in OnDispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.AcquisitionMode;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BackgroundThreshold;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BseSearchRanges;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.EdsDwell;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.MinimumGrainSize;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.NanominRecipe;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.PerformEds;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.ProcessEdgeParticles;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.RenderElements;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.SegmentationSettings;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.TerminateFilterParticles;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.UseBseSearchRanges;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.XRaySpacing;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.Validation;
using Rendario.Applications.Perseus.Project;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition
{
    public class MineralogyTileSetAcquisitionSettingsViewModel : ViewModelBase, IMapsValidationBody, INotifyDataErrorInfo
    {
        #region event
        /// <summary>
        /// Raised with an empty property name after every revalidation, so bound views re-query
        /// errors for the whole object.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion

        #region Fields
        /// <summary>
        /// Fixed at construction; it gates EDS-related editing together with the
        /// PerformEDSAcquisition flag.
        /// </summary>
        private readonly bool isLicensed;
        private readonly ISelectionService selectionService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        /// <summary>
        /// May be null; when it is, TabEnabled is always false.
        /// </summary>
        private readonly IMicroscopeManager semMicroscopeManager;
        private readonly IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;

        /// <summary>
        /// Replaced as a whole by ValidateErrors, never merged. It starts empty, so HasErrors is
        /// false before the first validation.
        /// </summary>
        private List<string> validationErrors = new List<string>();
        /// <summary>
        /// Parameters of latestTileSet as returned by the layer data service; every child view
        /// model is given this same object to edit.
        /// </summary>
        private IMineralogyTileSetParameters latestTileSetParameters;
        /// <summary>
        /// Last tile layer seen in the selection; it is kept when the selection moves to a layer
        /// that is not a tile layer.
        /// </summary>
        private ITileLayer latestTileSet;
        #endregion

        #region Properties
        /// <summary>
        /// True only when a microscope manager exists, a tile set is selected, none of its tiles is
        /// acquired yet, and either the job director is idle or its current job targets a different
        /// tile layer. For example, a running job on this tile set's Guid gives false, a job on
        /// another layer gives true, and a running job that is not an ITileLayerJob falls through
        /// to false.
        /// </summary>
        public bool TabEnabled
        {
            get
            {
                if (semMicroscopeManager != null && latestTileSet != null && !latestTileSet.HasAcquiredTiles)
                {
                    if (acquisitionJobDirector.State != JobState.Idle)
                    {
                        if (acquisitionJobDirector.CurrentJob is ITileLayerJob tileLayerJob)
                        {
                            return tileLayerJob.TileLayerGuid != latestTileSet.Guid;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// These combined flags read two child view models, so nothing changes on this class when
        /// they flip; RefreshUI raises their notifications explicitly.
        /// </summary>
        public bool UseBseRangeOrGridModeSelected => UseBseSearchRangesViewModel.UseBseRange || AcquisitionModeViewModel.AcquisitionMode == ScanningStrategy.Grid;
        public bool UseBseRangeOrCentroidModeSelected => UseBseSearchRangesViewModel.UseBseRange || AcquisitionModeViewModel.AcquisitionMode == ScanningStrategy.Centroid;
        /// <summary>
        /// Also copied into BseSearchRangesViewModel.BseRangesControlEditable by assignment in
        /// UpdateParameters and RefreshTabVisibility, so the child's value is only as fresh as the
        /// last call to either.
        /// </summary>
        public bool LicensedAndSetToPerformEDSAcquisition => PerformEdsAcquisitionViewModel.PerformEDSAcquisition && TabEnabled && isLicensed;
        /// <summary>
        /// Mirrors TabEnabled's job check but tests AllTilesAreAcquired instead of
        /// HasAcquiredTiles, so elements stay editable on a partly acquired tile set after the tab
        /// itself is disabled. It also requires EDS acquisition on and a license, and does not
        /// check the microscope manager.
        /// </summary>
        public bool CanChangeElements
        {
            get
            {
                if (PerformEdsAcquisitionViewModel.PerformEDSAcquisition && isLicensed && !latestTileSet.AllTilesAreAcquired)
                {
                    if (acquisitionJobDirector.State != JobState.Idle)
                    {
                        if (acquisitionJobDirector.CurrentJob is ITileLayerJob tileLayerJob)
                        {
                            return tileLayerJob.TileLayerGuid != latestTileSet.Guid;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public PerformEdsAcquisitionViewModel PerformEdsAcquisitionViewModel { get; private set; }
        public RenderElementsViewModel RenderElementsViewModel { get; private set; }
        public BackgroundThresholdViewModel BackgroundThresholdViewModel { get; private set; }
        public SegmentationSettingsViewModel SegmentationSettingsViewModel { get; private set; }
        public NanominRecipeViewModel NanominRecipeViewModel { get; private set; }
        public UseBseSearchRangesViewModel UseBseSearchRangesViewModel { get; private set; }
        public BseSearchRangesViewModel BseSearchRangesViewModel { get; private set; }
        public AcquisitionModeViewModel AcquisitionModeViewModel { get; private set; }
        public EdsDwellTimeViewModel EdsDwellTimeViewModel { get; private set; }
        public MinimumGrainSizeViewModel MinimumGrainSizeViewModel { get; private set; }
        public TerminateFilterParticlesViewModel TerminateFilterParticlesViewModel { get; private set; }
        public ProcessEdgeParticlesViewModel ProcessEdgeParticlesViewModel { get; private set; }
        public XRaySpacingViewModel XRaySpacingViewModel { get; private set; }

        /// <summary>
        /// Reflects the list from the last ValidateErrors call, not a live check.
        /// </summary>
        public bool HasErrors => validationErrors.Count > 0;

        #endregion

        #region Constructors
        /// <summary>
        /// Services not stored in fields are only passed through to the children that need them.
        /// </summary>
        public MineralogyTileSetAcquisitionSettingsViewModel(bool isLicensed, ISelectionService selectionService,
            IMineralogyLayerDataService mineralogyLayerDataService, IDialogFactoryService dialogFactoryService,
            ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService, IWorkflowService workflowService,
            IAcquisitionJobDirector acquisitionJobDirector, IDialogService dialogService, IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation,
            IRecipeService recipeService, INanominAppService nanominAppService, IDispatcherService dispatcherService, IMicroscopeManager semMicroscopeManager, 
            IHistogramService histogramService, IMeltetraDatabaseService meltetraDatabaseService, IBseCalibrationMineralChoiceService bseCalibrationMineralChoiceService, 
            IMineralogyPluginSettingsService mineralogyPluginSettingsService)
        {
            this.isLicensed = isLicensed;
            this.selectionService = selectionService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.mineralogyTileSetParameterValidation = mineralogyTileSetParameterValidation;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;

            this.selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
            this.acquisitionJobDirector.StateChanged += AcquisitionJobDirector_StateChanged;

            this.semMicroscopeManager = semMicroscopeManager;

            this.PerformEdsAcquisitionViewModel = new PerformEdsAcquisitionViewModel();
            this.RenderElementsViewModel = new RenderElementsViewModel(dialogFactoryService);
            this.BackgroundThresholdViewModel = new BackgroundThresholdViewModel(workflowService, selectionService, dialogService, acquisitionJobDirector);
            this.SegmentationSettingsViewModel = new SegmentationSettingsViewModel(workflowService, acquisitionJobDirector, segmentationSettingsFileHandlerService, selectionService);
            this.NanominRecipeViewModel = new NanominRecipeViewModel(nanominAppService, recipeService, dispatcherService, acquisitionJobDirector);

            this.UseBseSearchRangesViewModel = new UseBseSearchRangesViewModel();
            this.BseSearchRangesViewModel = new BseSearchRangesViewModel(histogramService, dialogService, meltetraDatabaseService, bseCalibrationMineralChoiceService);
            this.AcquisitionModeViewModel = new AcquisitionModeViewModel();
            this.XRaySpacingViewModel = new XRaySpacingViewModel(mineralogyTileSetParameterValidation);

            this.EdsDwellTimeViewModel = new EdsDwellTimeViewModel(mineralogyTileSetParameterValidation);
            this.MinimumGrainSizeViewModel = new MinimumGrainSizeViewModel(mineralogyTileSetParameterValidation);
            this.ProcessEdgeParticlesViewModel = new ProcessEdgeParticlesViewModel();
            this.TerminateFilterParticlesViewModel = new TerminateFilterParticlesViewModel(mineralogyTileSetParameterValidation);

            // Only these four children report primary-property changes here, and each such change
            // reruns validation of the whole parameter set.
            this.XRaySpacingViewModel.PrimaryPropertyChanged += PrimaryPropertyChanged;
            this.MinimumGrainSizeViewModel.PrimaryPropertyChanged += PrimaryPropertyChanged;
            this.EdsDwellTimeViewModel.PrimaryPropertyChanged += PrimaryPropertyChanged;
            // PerformEds changes are handled on their own path because switching EDS on or off
            // changes the tile set's additive opacity.
            this.PerformEdsAcquisitionViewModel.PropertyChanged += PerformEdsAcquisitionViewModel_PropertyChanged;
            this.TerminateFilterParticlesViewModel.PrimaryPropertyChanged += PrimaryPropertyChanged;

            // Last, so that a tile layer selected before construction reaches the child view models.
            UpdateParameters();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Asks the validation service for every message about the current tile set and parameters,
        /// then signals ErrorsChanged once for the whole object.
        /// </summary>
        private void ValidateErrors()
        {
            validationErrors = mineralogyTileSetParameterValidation.GetAllValidationErrorMessages(latestTileSet, latestTileSetParameters);

            OnErrorsChanged();
        }

        /// <summary>
        /// Always returns null for every property name; errors are reported only object-wide,
        /// through GetAllErrors and HasErrors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            return null;
        }

        public List<IValidationError> GetAllErrors()
        {
            // Wraps each message in a new ValidationError with false as the second argument. A
            // fresh list is built on each call, so changing it does not touch validationErrors.
            return new List<IValidationError>(validationErrors.Select(e => new ValidationError(e, false)));
        }

        /// <summary>
        /// Detaches from the current parameters, the selection service and the job director when
        /// disposing explicitly.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                if (latestTileSetParameters != null)
                {
                    latestTileSetParameters.PropertyChanged -= LatestTileSetParameters_PropertyChanged;
                }

                selectionService.CurrentLayerChanged -= SelectionService_CurrentLayerChanged;
                acquisitionJobDirector.StateChanged -= AcquisitionJobDirector_StateChanged;
            }

            base.OnDispose(disposing);
        }

        private void PrimaryPropertyChanged(object sender, EventArgs e)
        {
            ValidateErrors();
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            UpdateParameters();
        }

        /// <summary>
        /// Runs on construction and on every selection change. It first detaches from the previous
        /// tile set and parameters. Only if the new selection is an ITileLayer does it attach, load
        /// that layer's parameters into all children, and refresh opacity, UI and validation. For
        /// any other selection it stops there, leaving the old tile set and parameters in the
        /// fields with no handlers attached.
        /// </summary>
        private void UpdateParameters()
        {
            if (latestTileSetParameters != null)
            {
                latestTileSetParameters.PropertyChanged -= LatestTileSetParameters_PropertyChanged;
            }
            if (latestTileSet != null)
            {
                latestTileSet.PropertyChanged -= LatestTileSet_PropertyChanged;
            }

            if (selectionService.CurrentLayer is ITileLayer tileLayer)
            {
                this.latestTileSet = tileLayer;
                this.latestTileSet.PropertyChanged += LatestTileSet_PropertyChanged;

                // Raised as soon as the tile set changes, because all three flags read
                // latestTileSet.
                OnPropertyChanged(nameof(TabEnabled));
                OnPropertyChanged(nameof(LicensedAndSetToPerformEDSAcquisition));
                OnPropertyChanged(nameof(CanChangeElements));

                BseSearchRangesViewModel.BseRangesControlEditable = LicensedAndSetToPerformEDSAcquisition;
                // A tile set without stored parameters gets a new set here, so each child below
                // receives parameters belonging to this layer.
                this.latestTileSetParameters = mineralogyLayerDataService.GetOrCreateParameters(this.latestTileSet);
                PerformEdsAcquisitionViewModel.UpdateModel(latestTileSetParameters);
                RenderElementsViewModel.UpdateModel(latestTileSetParameters);
                BackgroundThresholdViewModel.UpdateModel(latestTileSetParameters);
                SegmentationSettingsViewModel.UpdateModel(latestTileSetParameters);
                NanominRecipeViewModel.UpdateModel(latestTileSetParameters);

                UseBseSearchRangesViewModel.UpdateModel(latestTileSetParameters);
                BseSearchRangesViewModel.UpdateModel(latestTileSetParameters);
                AcquisitionModeViewModel.UpdateModel(latestTileSetParameters);
                // The X-ray spacing child also takes the tile layer because its validation depends
                // on the layer's tile geometry.
                XRaySpacingViewModel.UpdateModel(latestTileSet, latestTileSetParameters);
                EdsDwellTimeViewModel.UpdateModel(latestTileSetParameters);
                MinimumGrainSizeViewModel.UpdateModel(latestTileSetParameters);
                ProcessEdgeParticlesViewModel.UpdateModel(latestTileSetParameters);
                TerminateFilterParticlesViewModel.UpdateModel(latestTileSetParameters);
                // Subscribed only after all children are loaded, so changes made while loading do
                // not fire RefreshUI part-way; RefreshUI then runs once explicitly.
                latestTileSetParameters.PropertyChanged += LatestTileSetParameters_PropertyChanged;

                RefreshOpacity();
                RefreshUI();
                // Validation comes last so it sees the new tile set, the new parameters and the
                // refreshed children.
                ValidateErrors();
                
            }
        }

        private void PerformEdsAcquisitionViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshOpacity();
        }

        /// <summary>
        /// With EDS acquisition on, the tile set gets the default additive opacity from plugin
        /// settings; with it off, the opacity is cleared to null. Nothing happens when no tile set
        /// is held.
        /// </summary>
        private void RefreshOpacity()
        {
            if (latestTileSet != null)
            {
                if (PerformEdsAcquisitionViewModel.PerformEDSAcquisition)
                {
                    latestTileSet.AdditiveOpacity = mineralogyPluginSettingsService.Settings.DefaultAdditiveOpacity;
                }
                else 
                {
                    latestTileSet.AdditiveOpacity = null;
                }
            }
        }

        /// <summary>
        /// Only HasAcquiredTiles is watched; other tile-set property changes do not refresh the
        /// enable flags here.
        /// </summary>
        private void LatestTileSet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITileLayer.HasAcquiredTiles))
            {
                RefreshTabVisibility();
            }
        }

        /// <summary>
        /// Any parameter change, whichever child made it, refreshes every child, so controls that
        /// depend on another group's values stay consistent.
        /// </summary>
        private void LatestTileSetParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshUI();
        }

        /// <summary>
        /// Each child re-raises its own bindings first; the combined mode flags and enable flags
        /// are raised afterwards because they read child state.
        /// </summary>
        private void RefreshUI()
        {
            PerformEdsAcquisitionViewModel.UpdateUI();
            RenderElementsViewModel.UpdateUI();
            BackgroundThresholdViewModel.UpdateUI();
            SegmentationSettingsViewModel.UpdateUI();
            NanominRecipeViewModel.UpdateUI();

            UseBseSearchRangesViewModel.UpdateUI();
            BseSearchRangesViewModel.UpdateUI();
            AcquisitionModeViewModel.UpdateUI();
            XRaySpacingViewModel.UpdateUI();
            EdsDwellTimeViewModel.UpdateUI();
            MinimumGrainSizeViewModel.UpdateUI();
            ProcessEdgeParticlesViewModel.UpdateUI();
            TerminateFilterParticlesViewModel.UpdateUI();

            OnPropertyChanged(nameof(UseBseRangeOrGridModeSelected));
            OnPropertyChanged(nameof(UseBseRangeOrCentroidModeSelected));
            RefreshTabVisibility();
        }

        /// <summary>
        /// A job starting or ending can lock or unlock this tab when the job targets the selected
        /// tile set.
        /// </summary>
        private void AcquisitionJobDirector_StateChanged(object sender, EventArgs e)
        {
            RefreshTabVisibility();
        }

        private void RefreshTabVisibility()
        {
            OnPropertyChanged(nameof(TabEnabled));
            OnPropertyChanged(nameof(LicensedAndSetToPerformEDSAcquisition));
            OnPropertyChanged(nameof(CanChangeElements));

            // Recomputed on each refresh because the child holds a copied bool, not a live link to
            // this flag.
            BseSearchRangesViewModel.BseRangesControlEditable = LicensedAndSetToPerformEDSAcquisition;
        }

        private void OnErrorsChanged()
        {
            // An empty property name marks the errors as belonging to the whole object, consistent
            // with GetErrors giving no per-property results.
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(string.Empty));
        }
        #endregion
    }
}
