/*
 * Holds the shared state and view models for editing the EDS part of a tile layer's acquisition
 * parameters. Derived classes override the three virtual flags and call CreateViewModels from
 * their own constructors, since the four child view model properties stay null until then.
 * CreateViewModels wraps the parameters in EDS models and subscribes to two events. The tile
 * layer's "HasAcquiredTiles" changes and the acquisition parameter's enabled changes re-raise
 * PropertyChanged for the flags, so bindings re-read them. Disposal releases only the element
 * settings view model.
 */
using Maps.Common.PerseusBase;
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Eds.Settings;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.EdsAcquisitionsParameters;
using System;
using System.ComponentModel;

namespace Maps.Plugin.Phenom.ViewModels.Tileset_and_templates
{
    public class EdsEditViewModelBase : ViewModelBase
    {
        protected readonly ITileLayer selectedTileLayer;
        protected readonly ILicenseService licenseService;
        protected readonly IMicroscopeManager microscopeManager;

        public EdsDwellTimeViewModel DwellTimeParameterViewModel { get; private set; }

        public EdsTargetElementsViewModel ElementSettingsParameterViewModel { get; private set; }
        public EdsRelativeResolutionChoiceViewModel EdsResolutionParameterViewModel { get; private set; }

        public EdsPerformEdsAcquisitionChoiceViewModel EdsAcquisitionParameterViewModel { get; private set; }

        /// <summary>
        /// These get-only auto-properties are never assigned here, so they read false unless a
        /// derived class overrides them.
        /// </summary>
        public virtual bool IsEnabled { get; }

        public virtual bool EdsAcquisitionEnabled { get; }

        public virtual bool CanChangeElements { get; }

        /// <summary>
        /// The license service is queried on every read, so the value follows activation changes
        /// without caching.
        /// </summary>
        public bool IsLicensed { get => licenseService.GetLicense(LicenseOptionName.Eds).IsActivated; }

        public EdsEditViewModelBase(IMicroscopeManager microscopeManager, ITileLayer tileLayer, ILicenseService licenseService)
        {
            this.microscopeManager = microscopeManager;
            this.selectedTileLayer = tileLayer;
            this.licenseService = licenseService;
        }

        /// <summary>
        /// Call once per instance, after construction. All four models share the same parameters
        /// object, so edits through any child view model land in it.
        /// </summary>
        public void CreateViewModels(
            IPhenomAcquisitionParameters phenomAcquisitionParameters,
            IProcessingJobDirector processingJobDirector,
            IDialogFactoryService dialogFactoryService,
            IDialogService dialogService,
            IElementColorsService elementColorsService)
        {
            var edsAcquisitionParameter = new EdsAcquisitionParameter(phenomAcquisitionParameters);
            var edsElements = new EdsElements(phenomAcquisitionParameters, this.selectedTileLayer, processingJobDirector, dialogService);
            var edsDwellTime = new EdsDwellTime(phenomAcquisitionParameters);
            var edsResolution = new EdsResolution(phenomAcquisitionParameters);

            edsAcquisitionParameter.IsEnabledChanged += EdsAcqParam_IsEnabledChanged;

            this.selectedTileLayer.PropertyChanged += this.SelectedTileLayer_PropertyChanged;

            EdsAcquisitionParameterViewModel = new EdsPerformEdsAcquisitionChoiceViewModel(edsAcquisitionParameter);
            DwellTimeParameterViewModel = new EdsDwellTimeViewModel(edsDwellTime);
            // The last argument is passed through unchanged as a comma-separated string of element
            // symbols.
            ElementSettingsParameterViewModel = new EdsTargetElementsViewModel(edsElements, dialogFactoryService, true, elementColorsService.PhenomColorPresets, "H, He, Li, Be, Ne, Ar, Kr, Xe, Rn, Es, Fm, Md, No, Lr");
            EdsResolutionParameterViewModel = new EdsRelativeResolutionChoiceViewModel(edsResolution);

            //By default, disables Eds Acquisition when the TileLayer is not acquired & the user's license isn't activated. (Required)
            if (IsLicensed == false && this.selectedTileLayer.HasAcquiredTiles == false)
                EdsAcquisitionParameterViewModel.EdsAcquisitionEnabled = false;
        }

        /// <summary>
        /// Only this exact property name triggers a refresh. Other tile layer property changes are
        /// ignored.
        /// </summary>
        void SelectedTileLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HasAcquiredTiles")
            {
                this.UpdateUIState();
            }
        }

        /// <summary>
        /// Toggling the perform-EDS choice affects only the two dependent flags, so IsEnabled is
        /// not re-raised here.
        /// </summary>
        private void EdsAcqParam_IsEnabledChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(EdsAcquisitionEnabled));
            OnPropertyChanged(nameof(CanChangeElements));
        }

        /// <summary>
        /// Raises all three flags so that any override, whose getters compute live, is re-evaluated
        /// by the UI.
        /// </summary>
        protected void UpdateUIState()
        {
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(EdsAcquisitionEnabled));
            OnPropertyChanged(nameof(CanChangeElements));
        }

        /// <summary>
        /// The child view model is disposed only on explicit disposal, and the base class is still
        /// called on both paths.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                this.ElementSettingsParameterViewModel.Dispose();
            }

            base.OnDispose(disposing);
        }
    }
}
