/*
 * Holds the three standard selections of the setup step, their saved stage positions, and the
 * rules for when each can be saved or driven to. Construction subscribes to the microscope's
 * stage-moving changes and to the workflow's finish, then loads stored locations through
 * InitializeStep. As a result, Standard1 to Standard3 are set before any UI reads them. A choice
 * change on any standard recomputes AvailableStandardChoices, whose setter raises
 * AvailableStandardChoicesChanged; saving a position raises StagePositionSaved and recomputes
 * IsCompleted. When the workflow finishes, StepEnded is raised, and SaveStandards persists the
 * locations only if all three have a position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Steps
{
    /// <summary>The BSE plugin workflow setup standard locations step.</summary>
    public class MineralogyStandardsSetupStep : IWorkflowStep
    {
        private readonly IWorkflow workflow;
        private readonly IMicroscopeManager microscopeManager;
        private readonly IStandardPositioningService standardPositionService;
        private readonly IStandardsService standardsService;
        /// <summary>
        /// After UpdateAvailableStandardChoices this holds a deferred LINQ query, so it is
        /// evaluated against the standards' current choices each time it is enumerated.
        /// </summary>
        private IEnumerable<StandardChoice> availableStandardChoices;

        private bool isCompleted;
        private bool isLocked;

        /// <summary>Gets or sets standard info 1.</summary>
        public StandardInfo Standard1 { get; set; }

        /// <summary>Gets or sets standard info 2.</summary>
        public StandardInfo Standard2 { get; set; }

        /// <summary>Gets or sets standard info 3.</summary>
        public StandardInfo Standard3 { get; set; }

        /// <summary>Event triggered when the AvailableStandardChoices has changed.</summary>
        public event EventHandler AvailableStandardChoicesChanged;

        /// <summary>Gets or sets the list of all standards available for selection.</summary>
        public IEnumerable<StandardChoice> AvailableStandardChoices
        {
            get => this.availableStandardChoices;
            set
            {
                this.availableStandardChoices = value;
                // Raised on every assignment, even when the assigned sequence is the same; the
                // view model reacts by refreshing its bound list and its command states.
                this.AvailableStandardChoicesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <inheritdoc />
        public bool IsCompleted
        {
            get => this.isCompleted;
            set
            {
                this.isCompleted = value;
                // CompletedChanged fires on every set, including sets that leave the value
                // unchanged; InitializeStep and SavePosition always assign it.
                this.OnCompletedChanged();
            }
        }

        /// <inheritdoc />
        public bool IsLocked
        {
            get => this.isLocked;
            set
            {
                this.isLocked = value;
                this.OnLockedChanged();
            }
        }

        /// <inheritdoc />
        public string Name => "Setup Standard Locations";

        /// <inheritdoc />
        public bool SkipStep => false;

        /// <summary>Gets a value indicating whether the standard 1 stage location can be saved.</summary>
        public bool CanSaveStandard1StageLocation => this.Standard1 != null && this.Standard1.StandardChoice != StandardChoice.None && !this.microscopeManager.IsStageMoving;

        /// <summary>Gets a value indicating whether the standard 2 stage location can be saved.</summary>
        public bool CanSaveStandard2StageLocation => this.Standard2 != null && this.Standard2.StandardChoice != StandardChoice.None && !this.microscopeManager.IsStageMoving;

        /// <summary>Gets a value indicating whether the standard 3 stage location can be saved.</summary>
        public bool CanSaveStandard3StageLocation => this.Standard3 != null && this.Standard3.StandardChoice != StandardChoice.None && !this.microscopeManager.IsStageMoving;

        /// <summary>Gets a value indicating whether the stage can drive to standard 1 location.</summary>
        public bool CanDriveStageToStandard1 => this.CanSaveStandard1StageLocation && this.Standard1.HasPosition;

        /// <summary>Gets a value indicating whether the stage can drive to standard 2 location.</summary>
        public bool CanDriveStageToStandard2 => this.CanSaveStandard2StageLocation && this.Standard2.HasPosition;

        /// <summary>Gets a value indicating whether the stage can drive to standard 3 location.</summary>
        public bool CanDriveStageToStandard3 => this.CanSaveStandard3StageLocation && this.Standard3.HasPosition;

        /// <inheritdoc />
        public event EventHandler CompletedChanged;

        /// <inheritdoc />
        public event EventHandler LockedChanged;

        /// <inheritdoc />
        public event EventHandler NextStepChanged;

        /// <inheritdoc />
        public event EventHandler StepEnded;

        /// <summary>Event triggered when the stage moving property has changed.</summary>
        public event EventHandler StageMovingChanged;

        /// <summary>Event triggered when the stage position for a particular standard has been saved.</summary>
        public event EventHandler<StandardSetEventArgs> StagePositionSaved;

        /// <summary>Gets the list of all standard choices.</summary>
        public IEnumerable<StandardChoice> AllStandards { get; } = Enum.GetValues(typeof(StandardChoice)).Cast<StandardChoice>().Where(s => s != StandardChoice.None);

        /// <summary>Initializes a new instance of the <see cref="MineralogyStandardsSetupStep" /> class.</summary>
        public MineralogyStandardsSetupStep(
            IWorkflow workflow,
            IMicroscopeManager microscopeManager,
            IStandardPositioningService standardPositionService,
            IStandardsService standardsService)
        {
            this.workflow = workflow;
            this.microscopeManager = microscopeManager;
            this.standardPositionService = standardPositionService;
            this.standardsService = standardsService;
            // Starts with every non-None choice; the InitializeStep call below narrows the list to
            // the choices not yet taken.
            this.AvailableStandardChoices = this.AllStandards;
            // Forwarded as StageMovingChanged so the view model can re-query the save and drive
            // conditions, all of which require the stage to be still.
            this.microscopeManager.IsStageMovingChanged += this.MicroscopeManager_IsStageMovingChanged;
            // Ties persistence to the workflow's end: WorkflowFinished becomes StepEnded, which
            // the view model answers with SaveStandards.
            this.workflow.WorkflowFinished += this.Workflow_WorkflowFinished;
            // Runs here so Standard1 to Standard3 are set after construction; the workflow's
            // StartWorkflow calls it again.
            this.InitializeStep();
        }

        private void MicroscopeManager_IsStageMovingChanged(object sender, EventArgs e)
        {
            this.StageMovingChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public bool RequestLeaveStep(WorkflowStepDirection direction)
        {
            // Leaving is never blocked, whether or not all three positions are saved.
            return true;
        }

        /// <summary>Save the current stage position to the specified position.</summary>
        public void SavePosition(int standardIndex)
        {
            // GetStandard throws ArgumentOutOfRangeException for any index other than 1, 2 or 3,
            // before the stage position is read. An existing position for that standard is
            // overwritten.
            this.GetStandard(standardIndex).StandardPosition = this.standardPositionService.GetCurrentStagePosition();
            this.StagePositionSaved?.Invoke(this, new StandardSetEventArgs(standardIndex));
            // Must come after the assignment so the completion check sees the new position. For
            // example, with standards 1 and 2 already saved, saving standard 3 sets IsCompleted to
            // true.
            this.CheckIf3StandardLocationsHaveBeenSaved();
        }

        /// <summary>Drive the stage to the saved location of the specified standard location.</summary>
        public void DriveTo(int standardIndex)
        {
            var standard = this.GetStandard(standardIndex);

            // A standard without a saved position is ignored silently; the stage is not moved.
            if(standard.HasPosition) this.standardPositionService.DriveToStandard(standard.StandardPosition);
        }

        /// <summary>Initializes the step.</summary>
        public void InitializeStep()
        {
            // Initialize with the stored standards or defaults
            var standardLocations = this.standardsService.GetStandardLocations();

            // With nothing stored, the three standards start as fresh StandardInfo objects that
            // carry no stored values.
            if(standardLocations == null)
            {
                this.Standard1 = new StandardInfo();
                this.Standard2 = new StandardInfo();
                this.Standard3 = new StandardInfo();
            }
            else
            {
                // Stored entries are matched by their Index of 1, 2 or 3, not by their order in
                // the list.
                var st1 = standardLocations.Locations.FirstOrDefault(s => s.Index == 1);
                var st2 = standardLocations.Locations.FirstOrDefault(s => s.Index == 2);
                var st3 = standardLocations.Locations.FirstOrDefault(s => s.Index == 3);
                // Each of indices 1 to 3 must be present in storage, since its members are read
                // directly. Each stored name must also match a StandardChoice member, as
                // Enum.Parse throws ArgumentException otherwise.
                this.Standard1 = new StandardInfo { StandardChoice = (StandardChoice)Enum.Parse(typeof(StandardChoice), st1.StandardName), StandardIndex = st1.Index, StandardPosition = st1.GetAsPosition() };
                this.Standard2 = new StandardInfo { StandardChoice = (StandardChoice)Enum.Parse(typeof(StandardChoice), st2.StandardName), StandardIndex = st2.Index, StandardPosition = st2.GetAsPosition() };
                this.Standard3 = new StandardInfo { StandardChoice = (StandardChoice)Enum.Parse(typeof(StandardChoice), st3.StandardName), StandardIndex = st3.Index, StandardPosition = st3.GetAsPosition() };
            }

            // Subscribe to changes on the standard choice.
            this.Standard1.PropertyChanged -= this.Standard_PropertyChanged;
            this.Standard2.PropertyChanged -= this.Standard_PropertyChanged;
            this.Standard3.PropertyChanged -= this.Standard_PropertyChanged;
            // Removing the handler before adding it leaves each instance with exactly one
            // subscription, so repeated InitializeStep calls never stack handlers on one object.
            this.Standard1.PropertyChanged += this.Standard_PropertyChanged;
            this.Standard2.PropertyChanged += this.Standard_PropertyChanged;
            this.Standard3.PropertyChanged += this.Standard_PropertyChanged;

            // Needed here because the new objects' choices were set in their initializers before
            // the handler was attached, so no change notification reached this step.
            this.UpdateAvailableStandardChoices();
            // If every loaded position reports HasPosition, the step is complete straight away.
            this.CheckIf3StandardLocationsHaveBeenSaved();
        }

        /// <summary>Saves the standard locations that have been set up.</summary>
        public void SaveStandards()
        {
            // Nothing is saved unless all three standards exist and have positions, so a partial
            // setup leaves the stored locations unchanged.
            if(this.Standard1 == null || !this.Standard1.HasPosition || this.Standard2 == null || !this.Standard2.HasPosition || this.Standard3 == null || !this.Standard3.HasPosition) return;

            // Stage X and Y are stored in meters and rotation in degrees. The choice is saved by
            // its enum name, so InitializeStep can parse it back.
            var location1 = new StandardLocation { StandardName = this.Standard1.StandardChoice.ToString(), StageX = this.Standard1.StandardPosition.X.Value.Meters, StageY = this.Standard1.StandardPosition.Y.Value.Meters, StageR = this.Standard1.StandardPosition.R.Value.Degrees, Index = 1 };
            var location2 = new StandardLocation { StandardName = this.Standard2.StandardChoice.ToString(), StageX = this.Standard2.StandardPosition.X.Value.Meters, StageY = this.Standard2.StandardPosition.Y.Value.Meters, StageR = this.Standard2.StandardPosition.R.Value.Degrees, Index = 2 };
            var location3 = new StandardLocation { StandardName = this.Standard3.StandardChoice.ToString(), StageX = this.Standard3.StandardPosition.X.Value.Meters, StageY = this.Standard3.StandardPosition.Y.Value.Meters, StageR = this.Standard3.StandardPosition.R.Value.Degrees, Index = 3 };
            // The three locations are passed together with fixed indices 1 to 3, matching the
            // index lookup in InitializeStep.
            var locs = new StandardLocations(new List<StandardLocation> { location1, location2, location3 });
            this.standardsService.SaveStandardLocations(locs);
        }

        private void CheckIf3StandardLocationsHaveBeenSaved()
        {
            // True only when all three standards have positions; the choices are not considered.
            this.IsCompleted = this.Standard1.HasPosition && this.Standard2.HasPosition && this.Standard3.HasPosition;
        }

        private void Standard_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of StandardChoice affects which options remain; changes to other
            // StandardInfo properties are ignored.
            if(e.PropertyName == nameof(StandardInfo.StandardChoice))
                this.UpdateAvailableStandardChoices();
        }

        private void UpdateAvailableStandardChoices()
        {
            // Removes the choices taken by any of the three standards. For example, if Standard1
            // and Standard2 hold two different members and Standard3 is None, every other non-None
            // member stays available; None is never in AllStandards, so it removes nothing. The
            // assignment raises AvailableStandardChoicesChanged.
            this.AvailableStandardChoices = this.AllStandards.Where(s =>
                s != this.Standard1.StandardChoice
                && s != this.Standard2.StandardChoice
                && s != this.Standard3.StandardChoice);
        }

        private StandardInfo GetStandard(int standardIndex)
        {
            switch(standardIndex)
            {
                case 1:
                    return this.Standard1;
                case 2:
                    return this.Standard2;
                case 3:
                    return this.Standard3;
                default:
                    // Indices are 1-based, so 0 or 4 ends up here.
                    throw new ArgumentOutOfRangeException("standard index out of range");
            }
        }

        private void Workflow_WorkflowFinished(object sender, EventArgs e)
        {
            // Passes the workflow's EventArgs on unchanged to StepEnded listeners.
            this.StepEnded?.Invoke(this, e);
        }

        private void OnCompletedChanged()
        {
            this.CompletedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnLockedChanged()
        {
            this.LockedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
