/*
 * Lets the user choose a named segmentation settings file for the current tile set, and start the
 * segmentation wizard workflow with the tile set's processing values. The names come from the
 * settings file handler service and are rebuilt whenever it reports a change, keeping the stored
 * selection if it still exists. The start command is enabled only while the acquisition job
 * director is inactive, and it is re-queried on each director state change.
 * CanStartSegmentationWizardWorkflow mirrors the workflow service's own flag through its
 * PropertyChanged event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.Segmentation;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using Maps.Common.PerseusBase;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.SegmentationSettings
{
    public class SegmentationSettingsViewModel: BaseAcquisitonParameterViewModel
    {
        private readonly IWorkflowService workflowService;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        private readonly ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;
        private readonly ISelectionService selectionService;

        /// <summary>
        /// Cached copy of the workflow service's CanStartWorkflow, updated only from
        /// WorkflowService_PropertyChanged after the constructor seeds it.
        /// </summary>
        private bool canStartSegmentationWizardWorkflow;

        public ObservableCollection<string> AvailableSettings { get; private set; } = new ObservableCollection<string>();

        public string SelectedSegmentationSettings
        {
            get
            {
                // Without tile-set parameters the service's default settings name is reported, and
                // the setter below discards assignments.
                return CurrentMineralogyTileSetParameters == null ? SegmentationSettingsFileHandlerService.DefaultSettingsName : CurrentMineralogyTileSetParameters.ProcessingParameters.SegmentationSettingsName;
            }
            set
            {
                if (CurrentMineralogyTileSetParameters != null)
                {
                    CurrentMineralogyTileSetParameters.ProcessingParameters.SegmentationSettingsName = value;
                    OnPropertyChanged(nameof(SelectedSegmentationSettings));
                }
            }
        }

        public IMapsCommand StartSegmentationWizardWorkflowCommand { get; }

        public bool CanStartSegmentationWizardWorkflow
        {
            get { return canStartSegmentationWizardWorkflow; }
            private set
            {
                // Notifies only on a real change, so repeated updates from the workflow service
                // with the same value raise nothing.
                if (canStartSegmentationWizardWorkflow != value)
                {
                    canStartSegmentationWizardWorkflow = value;
                    OnPropertyChanged(nameof(CanStartSegmentationWizardWorkflow));
                }
            }
        }

        public SegmentationSettingsViewModel(IWorkflowService workflowService,
                                             IAcquisitionJobDirector acquisitionJobDirector,
                                             ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService,
                                             ISelectionService selectionService)
        {
            this.workflowService = workflowService;
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.segmentationSettingsFileHandlerService = segmentationSettingsFileHandlerService;
            this.selectionService = selectionService;

            // Runs before the event subscriptions below, so the list is filled once from the
            // service at construction.
            this.RefreshAvailableSegmentationSettings();
            
            // The can-execute check reads the job director state each time it is queried; it is
            // re-evaluated when StateChanged fires or UpdateUI calls RaiseCanExecuteChanged.
            this.StartSegmentationWizardWorkflowCommand = new MapsCommand(_ => this.StartSegmentationWizardWorkflow(),
                                                                          () => this.acquisitionJobDirector.State == JobState.Inactive,
                                                                          nameof(this.StartSegmentationWizardWorkflowCommand),
                                                                          false);

            // Seeds the cached flag before subscribing; after that, only CanStartWorkflow property
            // changes update it.
            this.CanStartSegmentationWizardWorkflow = this.workflowService.CanStartWorkflow;
            this.workflowService.PropertyChanged += this.WorkflowService_PropertyChanged;
            this.acquisitionJobDirector.StateChanged += this.AcquisitionJobDirector_StateChanged;
            this.segmentationSettingsFileHandlerService.SettingsCollectionChanged += this.SegmentationSettingsFileHandlerService_SettingsCollectionChanged;
        }

        public override void UpdateUI()
        {
            this.OnPropertyChanged("SelectedSegmentationSettings");
            this.StartSegmentationWizardWorkflowCommand.RaiseCanExecuteChanged();
        }

        private void StartSegmentationWizardWorkflow()
        {
            // The lookup result is cast with as, so a missing workflow and one of another type
            // both lead to the exception.
            var workflow = this.workflowService.GetWorkflow(typeof(SegmentationWizardWorkflow)) as SegmentationWizardWorkflow;
            if (workflow == null)
            {
                throw new InvalidOperationException("No segmentation wizard found to start.");
            }

            // The current layer is passed through an as cast, so a selected layer that is not an
            // ITileLayer arrives as null. The remaining values come from the processing
            // parameters, which must be set.
            workflow.SetupForFullWorkflow(this.selectionService.CurrentLayer as ITileLayer,
                                          this.CurrentMineralogyTileSetParameters.ProcessingParameters.BackgroundThreshold.RawValue,
                                          this.CurrentMineralogyTileSetParameters.ProcessingParameters.MinimumGrainSizeInUm,
                                          this.CurrentMineralogyTileSetParameters.ProcessingParameters.SegmentationSettingsName);
            this.workflowService.StartWorkflow(workflow);
        }

        private void SegmentationSettingsFileHandlerService_SettingsCollectionChanged()
        {
            this.RefreshAvailableSegmentationSettings();
        }

        private void AcquisitionJobDirector_StateChanged(object sender, EventArgs e)
        {
            this.StartSegmentationWizardWorkflowCommand.RaiseCanExecuteChanged();
        }

        private void WorkflowService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.workflowService.CanStartWorkflow))
            {
                this.CanStartSegmentationWizardWorkflow = this.workflowService.CanStartWorkflow;
            }
        }

        private void RefreshAvailableSegmentationSettings()
        {
            // Read before clearing, because the lookup below needs the selection as it was before
            // the list was rebuilt.
            var currentSetting = this.SelectedSegmentationSettings;
            this.AvailableSettings.Clear();

            foreach (var allSettingsName in this.segmentationSettingsFileHandlerService.AllSettingsNames)
            {
                this.AvailableSettings.Add(allSettingsName);
            }

            // Example: stored X with names Default and A gives index -1, so the first name is
            // selected; stored A gives index 1 and A stays. The service must return at least one
            // name, because index 0 is read whenever the stored name is missing.
            var settingIndex = this.AvailableSettings.IndexOf(currentSetting);

            // Default to the first in the list if the previous setting is no longer available
            this.SelectedSegmentationSettings = this.AvailableSettings[settingIndex == -1 ? 0 : settingIndex];
            this.OnPropertyChanged(nameof(this.AvailableSettings));
        }

        protected override void Validate(string propertyName)
        {
        }
    }
}
