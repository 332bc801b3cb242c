/*
 * Drives a wizard over an ordered list of segmentation steps. A setup call (SetupForFullWorkflow
 * or SetupForOnlyBseThreshold) must first attach a tile layer and choose the mode and settings.
 * StartWorkflow then initializes the steps, resets the image handler and shows the first step.
 * MoveNext and MovePrevious walk Steps past steps flagged SkipStep, and every move goes through
 * MakeCurrentStep, where the current step may refuse to leave. Moving next with no step left
 * finishes the workflow: it writes the background threshold back to the layer's parameters, clears
 * the tile layer and raises WorkflowFinished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation {
    public class SegmentationWizardWorkflow: ISegmentationWizardWorkflow {
        /// <summary>
        /// Fixed identifier returned by Id, so every instance of this workflow reports the same
        /// identity.
        /// </summary>
        private static readonly Guid WorkflowId = new Guid("E2D00B31-4C07-4089-910F-78B84FCDA0AA");

        private readonly IWorkflowService workflowService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;
        private readonly SegmentationWizardImageHandler imageHandler;

        /// <summary>
        /// Set by either setup call, required by StartWorkflow and cleared when the workflow
        /// finishes, so a setup call must come before each start.
        /// </summary>
        private ITileLayer associatedTileLayer;

        public Guid Id => WorkflowId;
        public Guid PluginGuid => Plugin.MineralogyPlugin.PluginId;

        public bool CanStartWorkflow => true;
        public string CantStartWorkflowReason => string.Empty;

        /// <summary>
        /// Must be assigned before StartWorkflow; the enumeration order is the order the wizard
        /// walks.
        /// </summary>
        public IEnumerable<IWorkflowStep> Steps { get; set; }

        public string NameUid => "Segmentation Wizard";
        public string DescriptionUid => "SegmentationWizard.Workflow.Description";
        public IWorkflowStep CurrentStep { get; set; }

        public event EventHandler<StepChangedEventArgs> CurrentStepChanged;
        public event EventHandler WorkflowFinished;

        public ImageProcessing.SampleSegmentation.ISampleSegmentor SampleSegmentor { get; }
        public ImageProcessing.SampleSegmentation.ParticleSplitterSettings ParticleSplitSettings { get; set; }
        public ImageProcessing.SampleSegmentation.GrainSegmentationSettings GrainSegmentationSettings { get; set; }
        /// <summary>
        /// Chosen by the setup call: Full for grid-scanned layers, Hybrid otherwise, or
        /// BseThresholdOnly.
        /// </summary>
        public SegmentationWizardMode Mode { get; private set; }
        public ITileLayer AssociatedTileLayer => associatedTileLayer;
        public ISegmentationWizardImageHandler ImageHandler => imageHandler;

        public SegmentationWizardWorkflow(IWorkflowService workflowService, IMineralogyLayerDataService mineralogyLayerDataService, ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService, IDispatcherService dispatcherService) {
            this.workflowService = workflowService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.segmentationSettingsFileHandlerService = segmentationSettingsFileHandlerService;

            // Default settings give SetupForOnlyBseThreshold objects to write the threshold into;
            // SetupForFullWorkflow replaces them with settings loaded by name.
            ParticleSplitSettings = new ImageProcessing.SampleSegmentation.ParticleSplitterSettings();
            GrainSegmentationSettings = new ImageProcessing.SampleSegmentation.GrainSegmentationSettings();
            SampleSegmentor = new ImageProcessing.SampleSegmentation.SampleSegmentor();

            imageHandler = new SegmentationWizardImageHandler(dispatcherService);

            ParticleSplitSettings = new ImageProcessing.SampleSegmentation.ParticleSplitterSettings();
            GrainSegmentationSettings = new ImageProcessing.SampleSegmentation.GrainSegmentationSettings();
        }

        /// <summary>
        /// Moves to the next step not flagged SkipStep; when none remains the workflow finishes
        /// instead, without calling the current step's RequestLeaveStep.
        /// </summary>
        public void MoveNext() {
            var nextStep = GetNextAvailableStep();

            if (nextStep != null) {
                MakeCurrentStep(nextStep, WorkflowStepDirection.Next);
            }
            else {
                OnWorkflowFinished();
            }
        }

        /// <summary>
        /// Depends only on the current step being completed, not on a later step existing, so on
        /// the last step it still returns true and MoveNext then finishes.
        /// </summary>
        public bool NextStepAvailable() {
            return CurrentStep != null && CurrentStep.IsCompleted;
        }

        public void MovePrevious() {
            var nextStep = GetPreviousAvailableStep();

            if (nextStep != null) {
                MakeCurrentStep(nextStep, WorkflowStepDirection.Previous);
            }
        }

        /// <summary>
        /// True whenever the current step is not first in the list, whether or not earlier steps
        /// are flagged SkipStep.
        /// </summary>
        public bool PreviousStepAvailable() {
            return Steps.Count() > 0 && Steps.ToList().IndexOf(CurrentStep) > 0;
        }

        /// <summary>
        /// Returns quietly when Steps is empty, before the tile-layer check runs.
        /// </summary>
        public void StartWorkflow() {
            if (Steps.Count() == 0) {
                return;
            }

            if (associatedTileLayer == null) { // only for developers, users should never encounter this...
                throw new InvalidOperationException("Must have associated tile layer set. Use one of the main setup calls prior to starting this workflow.");
            }

            workflowService.ChangePanelSize(RequestedWorkflowPanelSize.Wide);

            // Steps are initialized and the image handler reset before the first step is shown, so
            // the first step starts from fresh state.
            InitializeSteps();

            imageHandler.Reset();

            var steps = this.Steps.ToList();
            var firstStep = steps.First();

            // CurrentStep is not cleared between runs, so on a restart the step left current by
            // the last run is asked to leave first; if it refuses, the first step is not shown.
            MakeCurrentStep(firstStep, WorkflowStepDirection.User);

            // Unlocks every step already marked completed so the user can return to it; other
            // steps keep their lock state.
            for (int i = 0; i < steps.Count; i++) {
                if (steps[i].IsCompleted) {
                    steps[i].IsLocked = false;
                }
            }            
        }

        public void EndWorkflow(bool interupt) {
            //Not Needed.  The plugin should always finish the workflow
        }

        /// <summary>
        /// Grid scanning gives Full mode, any other strategy Hybrid. The named settings then
        /// replace both settings objects and receive the current background threshold; the minimum
        /// grain size comes from the caller while the minimum particle size is forced to 0.
        /// </summary>
        public void SetupForFullWorkflow(ITileLayer tileLayer, double currentBackgroundThreshold, double minimumFeatureSizeInMicrons, string currentSegmentationSettingsName) {
            associatedTileLayer = tileLayer;

            var parameters = mineralogyLayerDataService.GetOrCreateParameters(associatedTileLayer);
            var isGridImage = parameters.ProcessingParameters.ScanningStrategy == ScanningStrategy.Grid;
            Mode = isGridImage ? SegmentationWizardMode.Full : SegmentationWizardMode.Hybrid;

            var settings = segmentationSettingsFileHandlerService.GetSettings(currentSegmentationSettingsName);
            ParticleSplitSettings = settings.ParticleSplitterSettings;
            GrainSegmentationSettings = settings.GrainSegmentationSettings;

            ParticleSplitSettings.BackgroundThresholdAsRawValue = currentBackgroundThreshold;
            GrainSegmentationSettings.BackgroundThresholdAsRawValue = currentBackgroundThreshold;
            ParticleSplitSettings.MinimumParticleSizeInMicrons = 0;

            GrainSegmentationSettings.MinimumGrainSizeInMicrons = minimumFeatureSizeInMicrons;
        }

        /// <summary>
        /// Keeps the current settings objects and only overwrites their background threshold;
        /// neither the layer's parameters nor saved settings are read.
        /// </summary>
        public void SetupForOnlyBseThreshold(ITileLayer tileLayer, double startingBseThresholdValue) {
            associatedTileLayer = tileLayer;
            Mode = SegmentationWizardMode.BseThresholdOnly;
            GrainSegmentationSettings.BackgroundThresholdAsRawValue = startingBseThresholdValue;
            ParticleSplitSettings.BackgroundThresholdAsRawValue = startingBseThresholdValue;
        }

        /// <summary>
        /// Walks back from the step before the current one and stops at the first not flagged
        /// SkipStep; for steps A, B (skipped), C with C current it returns A. Returns null when the
        /// current step is first or not in the list.
        /// </summary>
        private IWorkflowStep GetPreviousAvailableStep() {
            IWorkflowStep nextAvailableStep = null;
            var steps = this.Steps.ToList();
            var stepIndex = steps.IndexOf(CurrentStep);
            if (stepIndex > 0) {
                for (int i = stepIndex - 1; i >= 0; i--) {
                    nextAvailableStep = steps[i];
                    if (!nextAvailableStep.SkipStep) {
                        break;
                    }
                }
            }
            return nextAvailableStep;
        }

        /// <summary>
        /// Divides the particle-split background threshold by 255 before storing it on the layer,
        /// so 51 is stored as 0.2. The parameters are fetched before the tile layer is cleared, and
        /// WorkflowFinished handlers see AssociatedTileLayer already null.
        /// </summary>
        private void OnWorkflowFinished() {
            var mineralogyParametersForImage = mineralogyLayerDataService.GetOrCreateParameters(associatedTileLayer);
            mineralogyParametersForImage.ProcessingParameters.BackgroundThreshold.RawValue = ParticleSplitSettings.BackgroundThreshold / 255.0;

            associatedTileLayer = null;

            WorkflowFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The current step can refuse the move through RequestLeaveStep, given the direction; with
        /// no current step the move always goes ahead. The target is unlocked before it becomes
        /// current.
        /// </summary>
        private void MakeCurrentStep(IWorkflowStep targetStep, WorkflowStepDirection direction) {
            var stepChangeApproved = true;

            if (CurrentStep != null) {
                stepChangeApproved = CurrentStep.RequestLeaveStep(direction);
            }

            if (stepChangeApproved) {
                targetStep.IsLocked = false;
                CurrentStep = targetStep;
                OnCurrentStepChanged(direction);
            }
        }

        private void OnCurrentStepChanged(WorkflowStepDirection direction) {
            CurrentStepChanged?.Invoke(this, new StepChangedEventArgs(direction));
        }

        /// <summary>
        /// Searches forward from the step after the current one and returns the first not flagged
        /// SkipStep, or null if all remaining steps are skipped. IndexOf gives -1 when CurrentStep
        /// is absent, so the search then starts at the first step.
        /// </summary>
        private IWorkflowStep GetNextAvailableStep() {
            IWorkflowStep nextAvailableStep = null;
            var steps = Steps.ToList();
            var stepIndex = steps.IndexOf(CurrentStep);
            if (stepIndex < steps.Count) {
                for (int i = stepIndex + 1; i < steps.Count; i++) {
                    nextAvailableStep = steps[i];
                    if (!nextAvailableStep.SkipStep) {
                        return nextAvailableStep;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Throws InvalidCastException if any step does not derive from SegmentationWizardStepBase.
        /// </summary>
        private void InitializeSteps() {
            foreach (var step in Steps) {
                ((SegmentationWizardStepBase)step).Initialize();
            }
        }
    }
}
