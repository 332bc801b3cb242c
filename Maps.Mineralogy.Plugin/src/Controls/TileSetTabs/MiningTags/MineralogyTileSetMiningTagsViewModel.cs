/*
 * Drives the mining tags tab for whichever tile layer is currently selected. On each selection of
 * a tile layer it re-points itself at that layer and its mineralogy parameters, disposes and
 * rebuilds the seven per-tag view models, re-raises their changes as its own flat properties, and
 * rebuilds the validation rules over those properties. TabEnabled combines license, microscope,
 * the layer's acquisition state and the acquisition job director, and is re-announced when the
 * layer, its HasAcquiredTiles or the director's state changes. The edit command opens a dialog
 * built over the shared suggestion service and suggestions file handler.
 */
using System;
using Rendario.Types;
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.EditMiningTagsDialog;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags.TagViewModels;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.Validation.Base;
using Rendario.Applications.Perseus.Project;
using MineralogyTileSetParameters = Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces.IMineralogyTileSetParameters;


namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags {
    /// <summary>
    /// The flat tag properties dereference the tag view models, which stay null until the first
    /// tile layer is selected, so those properties must not be read before then.
    /// </summary>
    public class MineralogyTileSetMiningTagsViewModel : ValidationViewModelBase {
        private readonly bool isLicensed;
        private readonly ISelectionService selectionService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IMineralogyMiningTagValidation mineralogyMiningTagValidation;
        private readonly IMiningTagSuggestionService miningTagSuggestionService;
        private readonly IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler;
        private readonly IDialogService dialogService;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        private readonly IMicroscopeManager semMicroscopeManager;
        /// <summary>
        /// The parameters and layer this instance is currently listening to; both are null until
        /// the first tile layer is selected and are swapped in
        /// SelectionService_CurrentLayerChanged.
        /// </summary>
        private MineralogyTileSetParameters latestTileSetParameters;
        private ITileLayer latestTileSet;

        /// <summary>
        /// Example: licensed, microscope present, selected layer without acquired tiles and
        /// director Inactive gives true; the same layer while a tile layer job runs for that very
        /// layer's Guid gives false, a job for another layer gives true, and a non-Inactive state
        /// whose current job is not an ITileLayerJob gives false.
        /// </summary>
        public bool TabEnabled =>
            isLicensed &&
            semMicroscopeManager != null &&
            latestTileSet != null &&
            latestTileSet.HasAcquiredTiles == false &&
            (acquisitionJobDirector.State == JobState.Inactive ||
                (acquisitionJobDirector.CurrentJob is ITileLayerJob tileLayerJob &&
                 tileLayerJob.TileLayerGuid != latestTileSet.Guid));

        /// <summary>
        /// Each tag view model property is replaced with a new instance on every tile layer switch,
        /// and bindings learn of it only through the OnPropertyChanged calls at the end of that
        /// switch.
        /// </summary>
        public MineralogyProjectNameTagVM MineralogyProjectNameTagVM { get; private set; }

        public SurveyNameTagVM SurveyNameTagVM { get; private set; }

        public SampleNameTagVM SampleNameTagVM { get; private set; }

        public SampleWeightTagVM SampleWeightTagVM { get; private set; }

        public SizeFractionTagVM SizeFractionTagVM { get; private set; }

        public SizeFractionWeightPercentTagVM SizeFractionWeightPercentTagVM { get; private set; }

        public ReplicateTagVM ReplicateTagVM { get; private set; }

        /// <summary>
        /// Created once in the constructor; the command parameter is ignored.
        /// </summary>
        public IMapsCommand EditMiningTagsCommand { get; }

        /// <summary>
        /// False while no tile layer has been selected yet, since the parameters are then null.
        /// </summary>
        public bool MiningTagsEnabled =>
            latestTileSetParameters?.PerformEDSAcquisition ?? false;

        /// <summary>
        /// These flat properties carry the same names as the rule keys in AddRules and as the
        /// strings raised from the tag view model handlers, so renaming one means renaming all
        /// three or bindings and rules stop matching.
        /// </summary>
        public string MineralogyProjectName {
            get { return MineralogyProjectNameTagVM.TagValue; }
        }

        public string SurveyName {
            get { return SurveyNameTagVM.TagValue; }
        }

        public string SampleName {
            get { return SampleNameTagVM.TagValue; }
        }

        public string SampleWeight {
            get { return SampleWeightTagVM.TagValue; }
        }

        public string SizeFraction {
            get { return SizeFractionTagVM.TagValue; }
        }

        /// <summary>
        /// Unlike the other tags this value is a Percentage, taken straight from its typed tag view
        /// model.
        /// </summary>
        public Percentage SizeFractionWeightPercent {
            get { return SizeFractionWeightPercentTagVM.TagValue; }
        }

        public string Replicate {
            get { return ReplicateTagVM.TagValue; }
        }

        /// <summary>
        /// Only stores dependencies and subscribes to the services; no layer is loaded here, so
        /// parameters, tag view models and rules stay empty until CurrentLayerChanged is raised.
        /// </summary>
        public MineralogyTileSetMiningTagsViewModel(
            bool isLicensed,
            ISelectionService selectionService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IMineralogyMiningTagValidation mineralogyMiningTagValidation,
            IMiningTagSuggestionService miningTagSuggestionService,
            IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler,
            IDialogService dialogService,
            IAcquisitionJobDirector acquisitionJobDirector,
            IMicroscopeManager semMicroscopeManager) {
            this.isLicensed = isLicensed;
            this.selectionService = selectionService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.mineralogyMiningTagValidation = mineralogyMiningTagValidation;
            this.miningTagSuggestionService = miningTagSuggestionService;
            this.miningTagSuggestionsFileHandler = miningTagSuggestionsFileHandler;
            this.dialogService = dialogService;
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.semMicroscopeManager = semMicroscopeManager;

            // The command parameter is discarded; EditMiningTags needs no input.
            EditMiningTagsCommand = new MapsCommand(_ => EditMiningTags());

            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
                
            acquisitionJobDirector.StateChanged += AcquisitionJobDirector_StateChanged;
        }

        /// <summary>
        /// Builds a fresh dialog view model on each call, so nothing from an earlier dialog carries
        /// over; the title string is handed to the dialog service unchanged.
        /// </summary>
        private void EditMiningTags() {
            var editMiningTagsViewModel = new EditMiningTagsViewModel(
                miningTagSuggestionService,
                miningTagSuggestionsFileHandler);
            dialogService.ShowCustomContentDialog(
                "EditMiningTagsView.Title",
                editMiningTagsViewModel);
        }

        /// <summary>
        /// Rebinds everything to the newly selected tile layer; the order matters because
        /// TabEnabled, the tag view models and the rules all read latestTileSet and
        /// latestTileSetParameters.
        /// </summary>
        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e) {

            // Unhooked first so the previous layer can no longer re-announce TabEnabled once the
            // selection has moved away from it.
            if (latestTileSet != null) {
                latestTileSet.PropertyChanged -= LatestTileSet_PropertyChanged;
            }

            ITileLayer tileSet = selectionService.CurrentLayer as ITileLayer;

            // When the new selection is not a tile layer the method stops here: latestTileSet
            // still refers to the previous layer, now without a handler, while parameters, tag
            // view models and rules stay as they were.
            if (tileSet == null) {
                return;
            }

            latestTileSet = tileSet;
            latestTileSet.PropertyChanged += LatestTileSet_PropertyChanged;
            
            // Raised as soon as latestTileSet changes, because TabEnabled reads the new layer's
            // HasAcquiredTiles and Guid.
            OnPropertyChanged("TabEnabled");

            // The old parameters are unhooked so that only the current layer's parameters can
            // raise MiningTagsEnabled.
            if (latestTileSetParameters != null) {
                latestTileSetParameters.PropertyChanged -= LatestTileSetParameters_PropertyChanged;
            }

            // Fetches this layer's mineralogy parameters, which the service creates if the layer
            // has none yet, so the result is used without a null check.
            latestTileSetParameters = mineralogyLayerDataService.GetOrCreateParameters(latestTileSet);

            latestTileSetParameters.PropertyChanged += LatestTileSetParameters_PropertyChanged;
            
            // New tag view models are made on every switch, and each one subscribes itself to the
            // selection and suggestion services, so the previous ones are released first.
            MineralogyProjectNameTagVM?.Dispose();
            SurveyNameTagVM?.Dispose();
            SampleNameTagVM?.Dispose();
            SampleWeightTagVM?.Dispose();
            SizeFractionTagVM?.Dispose();
            SizeFractionWeightPercentTagVM?.Dispose();
            ReplicateTagVM?.Dispose();
            // The new tag view models load the current layer in their own constructors, because
            // handlers added while CurrentLayerChanged is being raised are not called for that
            // same raise.
            MineralogyProjectNameTagVM = new MineralogyProjectNameTagVM(
                selectionService, 
                mineralogyLayerDataService,
                miningTagSuggestionService, 
                mineralogyMiningTagValidation);
            SurveyNameTagVM = new SurveyNameTagVM(
                selectionService, 
                mineralogyLayerDataService,
                miningTagSuggestionService, 
                mineralogyMiningTagValidation);
            SampleNameTagVM = new SampleNameTagVM(
                selectionService,
                mineralogyLayerDataService,
                miningTagSuggestionService,
                mineralogyMiningTagValidation);
            SampleWeightTagVM = new SampleWeightTagVM(
                selectionService,
                mineralogyLayerDataService,
                miningTagSuggestionService,
                mineralogyMiningTagValidation);
            SizeFractionTagVM = new SizeFractionTagVM(
                selectionService,
                mineralogyLayerDataService,
                miningTagSuggestionService,
                mineralogyMiningTagValidation);
            SizeFractionWeightPercentTagVM = new SizeFractionWeightPercentTagVM(
                selectionService,
                mineralogyLayerDataService,
                miningTagSuggestionService,
                mineralogyMiningTagValidation);
            ReplicateTagVM = new ReplicateTagVM(
                selectionService,
                mineralogyLayerDataService,
                miningTagSuggestionService,
                mineralogyMiningTagValidation);

            // Any property change on a tag view model, whatever it names, is re-raised as the
            // matching flat property; for example a Suggestions change on SurveyNameTagVM raises
            // SurveyName.
            MineralogyProjectNameTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("MineralogyProjectName");
            SurveyNameTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("SurveyName");
            SampleNameTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("SampleName");
            SampleWeightTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("SampleWeight");
            SizeFractionTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("SizeFraction");
            SizeFractionWeightPercentTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("SizeFractionWeightPercent");
            ReplicateTagVM.PropertyChanged += (s, ee) => OnPropertyChanged("Replicate");

            // Runs only once the new tag view models and parameters are in place, because every
            // rule reads them at the moment it is evaluated.
            AddRules();
            base.ApplyAllRules();

            // Announced last so that bindings switch to the new tag view models and the new
            // parameters' MiningTagsEnabled only after rules have been applied.
            OnPropertyChanged("MineralogyProjectNameTagVM");
            OnPropertyChanged("SurveyNameTagVM");
            OnPropertyChanged("SampleNameTagVM");
            OnPropertyChanged("SampleWeightTagVM");
            OnPropertyChanged("SizeFractionTagVM");
            OnPropertyChanged("SizeFractionWeightPercentTagVM");
            OnPropertyChanged("ReplicateTagVM");
            OnPropertyChanged("MiningTagsEnabled");
        }

        /// <summary>
        /// Any property change on the parameters re-announces MiningTagsEnabled, not only a change
        /// of PerformEDSAcquisition.
        /// </summary>
        private void LatestTileSetParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            OnPropertyChanged("MiningTagsEnabled");
        }

        /// <summary>
        /// Only HasAcquiredTiles is watched; other property changes on the layer leave TabEnabled
        /// as it was announced.
        /// </summary>
        private void LatestTileSet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "HasAcquiredTiles") {
                OnPropertyChanged("TabEnabled");
            }
        }

        /// <summary>
        /// Every director state change re-announces TabEnabled, since both the Inactive check and
        /// the current job's layer Guid can change with it.
        /// </summary>
        private void AcquisitionJobDirector_StateChanged(object sender, EventArgs e) {
            OnPropertyChanged("TabEnabled");
        }

        /// <summary>
        /// Registers one rule per tag, keyed by the flat property name, each pairing a message
        /// function with a pass condition. The message function always runs Validate and returns
        /// the message it sets; the pass condition is true without calling Validate when there are
        /// no parameters or EDS acquisition is off, so with PerformEDSAcquisition false an empty
        /// SampleName passes.
        /// </summary>
        protected void AddRules() {
            // Cleared first because AddRules runs on every layer switch; otherwise the same rule
            // names would be added again.
            Rules.Clear();

            Rules.Add(
                "MineralogyProjectName",
                () => {
                    string message;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.MineralogyProjectName,
                        MineralogyProjectNameTagVM.TagValue,
                        out message);
                    return message;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.MineralogyProjectName,
                        MineralogyProjectNameTagVM.TagValue,
                        out _));

            // The rule key follows the property name while Validate gets MiningTag.Survey; these
            // two namings also differ for the sample and size-fraction weight rules.
            Rules.Add(
                "SurveyName",
                () => {
                    string message;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Survey,
                        SurveyNameTagVM.TagValue,
                        out message);
                    return message;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Survey,
                        SurveyNameTagVM.TagValue,
                        out _));

            Rules.Add(
                "SampleName", 
                () => {
                    string message;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Sample,
                        SampleNameTagVM.TagValue,
                        out message);
                    return message;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Sample,
                        SampleNameTagVM.TagValue,
                        out _));
                
            // Both lambdas read SampleWeightTagVM when evaluated, so they always check the tag
            // view model created for the current layer.
            Rules.Add(
                "SampleWeight", 
                () => {
                    string returnMessage;
                    mineralogyMiningTagValidation.Validate(
                       MiningTag.SampleWeight,
                        SampleWeightTagVM.TagValue,
                        out returnMessage);
                    return returnMessage;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.SampleWeight,
                        SampleWeightTagVM.TagValue,
                        out _));
                
            Rules.Add(
                "SizeFraction", 
                () => {
                    string returnMessage;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.SizeFraction,
                        SizeFractionTagVM.TagValue,
                        out returnMessage);
                    return returnMessage;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.SizeFraction,
                        SizeFractionTagVM.TagValue,
                        out _));
                
            // The value validated here is the Percentage held by the tag view model, checked under
            // MiningTag.SizeFractionWeightPercentage.
            Rules.Add(
                "SizeFractionWeightPercent", 
                () => {
                    string returnMessage;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.SizeFractionWeightPercentage,
                        SizeFractionWeightPercentTagVM.TagValue,
                        out returnMessage);
                    return returnMessage;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.SizeFractionWeightPercentage,
                        SizeFractionWeightPercentTagVM.TagValue,
                        out _));
                
            // Replicate is the last of the seven rules; a new tag needs a rule here, a tag view
            // model in SelectionService_CurrentLayerChanged and a matching flat property.
            Rules.Add(
                "Replicate", 
                () => {
                    string returnMessage;
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Replicate,
                        ReplicateTagVM.TagValue,
                        out returnMessage);
                    return returnMessage;
                },
                () =>
                    latestTileSetParameters == null ||
                    latestTileSetParameters.PerformEDSAcquisition == false ||
                    mineralogyMiningTagValidation.Validate(
                        MiningTag.Replicate,
                        ReplicateTagVM.TagValue,
                        out _));
        }
    }
}
