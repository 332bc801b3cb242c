/*
 * Edits the EDS settings of a live tile layer and keeps their enabled state tied to job activity.
 * The constructor subscribes to state and current-job events from both the acquisition and
 * processing job directors, and every handler just calls UpdateUIState. The flags are computed on
 * each read by asking each director whether its running or paused job covers this layer's Guid.
 * Parameters come from the layer data cache and are handed to the base CreateViewModels.
 */
using System;

using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Licensing.Interfaces;

namespace Maps.Plugin.Phenom.ViewModels.Tileset_and_templates
{
    public class EdsSetupTabControlViewModel : EdsEditViewModelBase
    {
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        private readonly IProcessingJobDirector processingJobDirector;
        
        /// <summary>
        /// Computed on every read. There is no cached busy flag to keep in sync with the directors.
        /// </summary>
        private bool TileLayerAcquiring { get => this.DetermineIfTileLayerIsCurrentlyAcquiring(); }
        private bool TileLayerProcessing { get => this.DetermineIfTileLayerIsCurrentlyProcessing(); }

        //Enabled IF the tile layer has not been acquired / isn't currently being acquired / isn't currently processing / the user's EDS license is activated.
        //And if microscopeManager isn't null. Otherwise, there's no connection with the Phenom sem and thus this ViewModel becomes disabled.
        public override bool IsEnabled { get => !selectedTileLayer.HasAcquiredTiles && !TileLayerAcquiring && !TileLayerProcessing && IsLicensed && microscopeManager != null; }

        //Disables element settings if the user doesn't have an EDS license, or if the tile layer is currently acquiring
        //Also, enables IF EdsAcquisitionEnabled is true (the 'Perform EDS acquisition' checkbox), 
        public override bool EdsAcquisitionEnabled { get => this.EdsAcquisitionParameterViewModel.EdsAcquisitionEnabled && this.IsEnabled; }

        /// <summary>
        /// This flag omits the HasAcquiredTiles and microscope checks that IsEnabled makes. For
        /// example, an already acquired layer with a license, the checkbox on and idle directors
        /// gives true here while IsEnabled is false.
        /// </summary>
        public override bool CanChangeElements { get => this.IsLicensed && this.EdsAcquisitionParameterViewModel.EdsAcquisitionEnabled && !TileLayerAcquiring && !TileLayerProcessing; }

        /// <summary>
        /// The job director subscriptions are made before the child view models are created. The
        /// last step is base.CreateViewModels, so the four child properties are set once
        /// construction completes.
        /// </summary>
        public EdsSetupTabControlViewModel(
            IMicroscopeManager microscopeManager,
            ITileLayer tileLayer,
            ILayerDataCache<PhenomAcquisitionParameters> layerDataCache,
            IAcquisitionJobDirector acquisitionJobDirector,
            IProcessingJobDirector processingJobDirector,
            IDialogFactoryService dialogFactoryService,
            IDialogService dialogService,
            ILicenseService licenseService,
            IElementColorsService elementColorsService) : base(microscopeManager, tileLayer, licenseService)
        {
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.acquisitionJobDirector.CurrentJobChanged += this.JobDirector_CurrentJobChanged;
            this.acquisitionJobDirector.StateChanged += this.JobDirector_StateChanged;
            
            this.processingJobDirector = processingJobDirector;
            this.processingJobDirector.StateChanged += this.ProcessingJobDirector_StateChanged;
            this.processingJobDirector.CurrentJobChanged += this.ProcessingJobDirector_CurrentJobChanged;

            // The cached parameters for this layer are shared with the child view models, so edits
            // here update the cache's object.
            PhenomAcquisitionParameters phenomAcquisitionParameters = layerDataCache.GetParameters(tileLayer);

            base.CreateViewModels(phenomAcquisitionParameters, processingJobDirector, dialogFactoryService, dialogService, elementColorsService);
        }

        private void ProcessingJobDirector_StateChanged(object sender, EventArgs e)
        {
            this.UpdateUIState();
        }

        private void ProcessingJobDirector_CurrentJobChanged(object sender, CurrentJobChangedEventArgs e)
        {
            // This is the same method the other handlers reach through this, because UpdateUIState
            // is not overridden.
            base.UpdateUIState();
        }

        private void JobDirector_StateChanged(object sender, EventArgs e)
        {
            this.UpdateUIState();
        }

        private void JobDirector_CurrentJobChanged(object sender, CurrentJobChangedEventArgs e)
        {
            this.UpdateUIState();
        }

        /// <summary>
        /// A paused job still counts as processing. Only an EDS reprocessing job is checked for
        /// this layer's Guid, so any other job type returns false. For example, a running
        /// reprocessing job that does not contain this Guid also gives false.
        /// </summary>
        private bool DetermineIfTileLayerIsCurrentlyProcessing()
        {
            if (this.processingJobDirector.State == JobState.Running || this.processingJobDirector.State == JobState.Paused)
            {
                if (this.processingJobDirector.CurrentJob is IPhenomTileSetEdsReprocessingJob phenomTileSetReprocessingJob)
                    return phenomTileSetReprocessingJob.Contains(this.selectedTileLayer.Guid);
            }
            return false;
        }

        /// <summary>
        /// Uses the same Running-or-Paused rule as processing. The current job must be an
        /// IAcquisitionJob whose Contains matches this layer's Guid.
        /// </summary>
        private bool DetermineIfTileLayerIsCurrentlyAcquiring()
        {
            if (this.acquisitionJobDirector.State == JobState.Running || this.acquisitionJobDirector.State == JobState.Paused)
            {
                if (this.acquisitionJobDirector.CurrentJob is IAcquisitionJob phenomTileSetAcquisitionJob)
                    return phenomTileSetAcquisitionJob.Contains(this.selectedTileLayer.Guid);
            }
            return false;
        }
    }
}
