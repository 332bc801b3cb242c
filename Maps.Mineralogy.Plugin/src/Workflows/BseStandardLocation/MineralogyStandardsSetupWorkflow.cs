/*
 * Exposes a one-step workflow for setting up mineralogy standard locations, and decides from the
 * acquisition job director's state whether it may start. The director's StateChanged event
 * re-raises PropertyChanged for CanStartWorkflow and CantStartWorkflowReason, so bound views
 * re-query both. StartWorkflow makes the first entry of Steps current and re-initialises it.
 * MoveNext does not advance a step; it raises WorkflowFinished at once. A
 * MineralogyStandardsSetupStep built with this workflow turns that event into its own StepEnded,
 * and its view model answers StepEnded by saving the standards. NextStepAvailable follows the
 * current step's IsCompleted flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Maps.Common.Annotations;
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Workflow;
using Rendario.Applications.Perseus.Project;

namespace Maps.Mineralogy.Plugin.Workflows.BseStandardLocation
{
    /// <summary>The BSE plugin workflow.</summary>
    public class MineralogyStandardsSetupWorkflow : IWorkflow, INotifyPropertyChanged
    {
        private static readonly Guid WorkflowId = new Guid("6CA6B358-C69A-44CA-8782-CD08B20E080A");
        private readonly IAcquisitionJobDirector acquisitionJobDirector;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly ILayersManagerService layersManagerService;

        /// <summary>Initializes a new instance of the <see cref="MineralogyStandardsSetupWorkflow" /> class.</summary>
        public MineralogyStandardsSetupWorkflow(
            IAcquisitionJobDirector acquisitionJobDirector,
            IMineralogyLayerDataService mineralogyLayerDataService,
            ILayersManagerService layersManagerService)
        {
            this.acquisitionJobDirector = acquisitionJobDirector;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.layersManagerService = layersManagerService;

            // Each director state change drives the two notifications below, so the UI's
            // start-enabled state follows the director without polling.
            this.acquisitionJobDirector.StateChanged += this.AcquisitionJobDirector_StateChanged;
        }

        private void AcquisitionJobDirector_StateChanged(object sender, EventArgs e)
        {
            this.OnPropertyChanged(nameof(this.CanStartWorkflow));
            this.OnPropertyChanged(nameof(this.CantStartWorkflowReason));
        }

        /// <inheritdoc />
        public Guid Id => WorkflowId;

        /// <inheritdoc />
        public Guid PluginGuid => MineralogyPlugin.PluginId;

        /// <inheritdoc />
        public bool CanStartWorkflow
        {
            get
            {
                // An idle director allows a start regardless of any job.
                if(this.acquisitionJobDirector.State == JobState.Idle)
                    return true;

                // When the director is busy, a start is blocked only if the running job is doing a
                // bright phase search. For example, a tile layer job whose parameters have
                // PerformEDSAcquisition and UseBSESearchRanges both true makes this return false,
                // while any other busy job returns true.
                return !this.CurrentJobDoingBrightPhaseSearch();
            }
        }

        /// <summary>
        /// Returns true only when every link in the chain holds: the current job is an
        /// ITileLayerJob, its layer is found as an ITileLayer, its parameters are non-null, EDS
        /// acquisition is on, and the BSE search parameters use search ranges. Any missing link
        /// yields false.
        /// </summary>
        private bool CurrentJobDoingBrightPhaseSearch()
        {
            if(this.acquisitionJobDirector.CurrentJob is ITileLayerJob tileLayerJob)
            {
                var layer = this.layersManagerService.FindLayer(tileLayerJob.TileLayerGuid) as ITileLayer;

                if(layer != null)
                {
                    // A null result from the service is checked for below and falls through to
                    // false.
                    var tileSetParameters = this.mineralogyLayerDataService.GetOrCreateParameters(layer);

                    if(tileSetParameters != null
                        && tileSetParameters.PerformEDSAcquisition)
                    {
                        return tileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges;
                    }
                }
            }

            return false;
        }

        /// <inheritdoc />
        public string CantStartWorkflowReason
        {
            get
            {
                // The text depends only on CanStartWorkflow, so the two properties change together
                // when the director's state changes.
                if(!this.CanStartWorkflow) return "Cannot start workflow because the acquisition job director is currently busy.";

                return string.Empty;
            }
        }

        /// <inheritdoc />
        public IEnumerable<IWorkflowStep> Steps { get; set; }

        /// <inheritdoc />
        public string NameUid => "MineralogyStandardsSetup.Workflow.Name";

        /// <inheritdoc />
        public string DescriptionUid => "MineralogyStandardsSetup.Workflow.Description";

        /// <inheritdoc />
        public IWorkflowStep CurrentStep { get; set; }

        /// <summary>
        /// Null when the current step is not a MineralogyStandardsSetupStep, which makes the
        /// InitializeStep call in StartWorkflow do nothing for other step types.
        /// </summary>
        private MineralogyStandardsSetupStep currentStep => this.CurrentStep as MineralogyStandardsSetupStep;

        /// <inheritdoc />
        public event EventHandler<StepChangedEventArgs> CurrentStepChanged;

        /// <inheritdoc />
        public event EventHandler WorkflowFinished;

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        public void EndWorkflow(bool interupt)
        {
        }

        /// <inheritdoc />
        public void MoveNext()
        {
            // Finishing is signalled immediately, which a setup step built with this workflow
            // turns into StepEnded.
            this.OnWorkflowFinished();
        }

        private void OnWorkflowFinished()
        {
            this.WorkflowFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public void MovePrevious()
        {
        }

        /// <inheritdoc />
        public bool NextStepAvailable()
        {
            // For the setup step, IsCompleted is true once all three standards have a saved
            // position.
            return this.CurrentStep != null && this.CurrentStep.IsCompleted;
        }

        /// <inheritdoc />
        public bool PreviousStepAvailable()
        {
            return false;
        }

        /// <inheritdoc />
        public void StartWorkflow()
        {
            // A null or empty Steps leaves CurrentStep unchanged and raises no CurrentStepChanged.
            if(this.Steps == null) return;

            if(!this.Steps.Any()) return;

            this.CurrentStep = this.Steps.First();
            // Reloads the stored standard locations and replaces the step's StandardInfo objects,
            // so a restarted workflow shows stored state rather than objects left from an earlier
            // run.
            this.currentStep?.InitializeStep();
            this.OnCurrentStepChanged();
        }

        private void OnCurrentStepChanged()
        {
            // OnCurrentStepChanged is called only from StartWorkflow, so the direction reported is
            // always Next.
            this.CurrentStepChanged?.Invoke(this, new StepChangedEventArgs(WorkflowStepDirection.Next));
        }

        /// <summary>Raises the <see cref="PropertyChanged" /> event.</summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
