/*
 * Adapts the setup step for a view. Three choice properties pass straight through to the step's
 * standards, and six commands save or drive to each standard's stage position. Each command's
 * enabled state comes from the step's CanSave and CanDrive properties. All six are re-queried when
 * the stage starts or stops moving and when the available choices change; after a position is
 * saved, only that standard's drive command is re-queried. The step's StepEnded event triggers
 * SaveStandards, so the selections persist when the workflow finishes.
 */
using System.Collections.ObjectModel;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Steps;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.ViewModels
{
    /// <summary>The BSE plugin workflow step standards setup view model.</summary>
    public class MineralogyStandardsSetupStepViewModel : ViewModelBase
    {
        private readonly MineralogyStandardsSetupStep step;

        /// <summary>Initializes a new instance of the <see cref="MineralogyStandardsSetupStepViewModel"/> class.</summary>
        public MineralogyStandardsSetupStepViewModel(MineralogyStandardsSetupStep step)
        {
            this.step = step;
            // These subscriptions carry all refresh and save behaviour; the commands are created
            // after them in this constructor.
            this.step.StepEnded += this.Step_StepEnded;
            this.step.AvailableStandardChoicesChanged += this.Step_AvailableStandardChoicesChanged;
            this.step.StageMovingChanged += this.Step_StageMovingChanged;
            this.step.StagePositionSaved += this.Step_StagePositionSaved;
            // Each command pairs an action with a can-execute delegate that reads the step's
            // current state. A view re-evaluates the delegate only after RaiseCanExecuteChanged is
            // called.
            this.DriveToStandard1LocationCommand = new MapsAsyncCommand(_ => this.DriveToStageLocation(1), this.CanDriveStageToStandard1, nameof(this.DriveToStandard1LocationCommand), false);
            this.SaveStandard1StageLocationCommand = new MapsCommand(_ => this.SaveStageLocation(1), this.CanSaveStandard1StageLocation, nameof(this.SaveStandard1StageLocationCommand), false);
            this.DriveToStandard2LocationCommand = new MapsAsyncCommand(_ => this.DriveToStageLocation(2), this.CanDriveStageToStandard2, nameof(this.DriveToStandard2LocationCommand), false);
            this.SaveStandard2StageLocationCommand = new MapsCommand(_ => this.SaveStageLocation(2), this.CanSaveStandard2StageLocation, nameof(this.SaveStandard1StageLocationCommand), false);
            this.DriveToStandard3LocationCommand = new MapsAsyncCommand(_ => this.DriveToStageLocation(3), this.CanDriveStageToStandard3, nameof(this.DriveToStandard3LocationCommand), false);
            this.SaveStandard3StageLocationCommand = new MapsCommand(_ => this.SaveStageLocation(3), this.CanSaveStandard3StageLocation, nameof(this.SaveStandard3StageLocationCommand), false);
        }

        private void Step_AvailableStandardChoicesChanged(object sender, System.EventArgs e)
        {
            // Reached whenever any standard's choice changes, through the step's handler. The
            // bound list is rebuilt as a new ObservableCollection on each read, and all commands
            // are re-checked because their conditions test for a None choice.
            this.OnPropertyChanged(nameof(this.AvailableStandardChoices));
            this.RaisesCanExecuteForCommands();
        }

        private void Step_StepEnded(object sender, System.EventArgs e)
        {
            // Persists the three locations when the workflow finishes; the step returns without
            // saving unless all three have positions.
            this.step.SaveStandards();
        }

        private void Step_StagePositionSaved(object sender, StandardSetEventArgs e)
        {
            // Only the saved standard's drive command is re-queried, since saving gives it a
            // position. The save commands stay as they were because their conditions do not look
            // at positions.
            switch(e.StandardIndex)
            {
                case 1:
                    this.DriveToStandard1LocationCommand.RaiseCanExecuteChanged();
                    break;
                case 2:
                    this.DriveToStandard2LocationCommand.RaiseCanExecuteChanged();
                    break;
                case 3:
                    this.DriveToStandard3LocationCommand.RaiseCanExecuteChanged();
                    break;
                default:
                    // Mirrors the step's 1 to 3 index range.
                    throw new System.ArgumentOutOfRangeException("standard index out of range");
            }
        }

        private void Step_StageMovingChanged(object sender, System.EventArgs e)
        {
            // Every command requires a stationary stage, so all six are re-queried.
            this.RaisesCanExecuteForCommands();
        }

        private void RaisesCanExecuteForCommands()
        {
            this.DriveToStandard1LocationCommand.RaiseCanExecuteChanged();
            this.DriveToStandard2LocationCommand.RaiseCanExecuteChanged();
            this.DriveToStandard3LocationCommand.RaiseCanExecuteChanged();
            this.SaveStandard1StageLocationCommand.RaiseCanExecuteChanged();
            this.SaveStandard2StageLocationCommand.RaiseCanExecuteChanged();
            this.SaveStandard3StageLocationCommand.RaiseCanExecuteChanged();
        }

        /// <summary>Gets or sets the first standard selection.</summary>
        public StandardChoice Standard1Choice
        {
            get => this.step.Standard1.StandardChoice;
            set
            {
                // No PropertyChanged is raised here. The step reacts to the StandardInfo change by
                // recomputing AvailableStandardChoices, and that change notifies this view model.
                this.step.Standard1.StandardChoice = value;
            }
        }

        /// <summary>Gets or sets the second standard selection.</summary>
        public StandardChoice Standard2Choice
        {
            get => this.step.Standard2.StandardChoice;
            set
            {
                this.step.Standard2.StandardChoice = value;
            }
        }

        /// <summary>Gets or sets the third standard selection.</summary>
        public StandardChoice Standard3Choice
        {
            get => this.step.Standard3.StandardChoice;
            set
            {
                this.step.Standard3.StandardChoice = value;
            }
        }

        /// <summary>Gets the drive to standard 1 location command.</summary>
        public IMapsAsyncCommand DriveToStandard1LocationCommand { get; }

        /// <summary>Gets the drive to standard 2 location command.</summary>
        public IMapsAsyncCommand DriveToStandard2LocationCommand { get; }

        /// <summary>Gets the drive to standard 3 location command.</summary>
        public IMapsAsyncCommand DriveToStandard3LocationCommand { get; }

        /// <summary>Gets the save standard 1 stage location command.</summary>
        public IMapsCommand SaveStandard1StageLocationCommand { get; }

        /// <summary>Gets the save standard 2 stage location command.</summary>
        public IMapsCommand SaveStandard2StageLocationCommand { get; }

        /// <summary>Gets the save standard 3 stage location command.</summary>
        public IMapsCommand SaveStandard3StageLocationCommand { get; }

        /// <summary>Gets the available standard choices.</summary>
        public ObservableCollection<StandardChoice> AvailableStandardChoices => new ObservableCollection<StandardChoice>(this.step.AvailableStandardChoices);

        /// <summary>Gets all standard choices.</summary>
        public ObservableCollection<StandardChoice> AllStandards => new ObservableCollection<StandardChoice>(this.step.AllStandards);

        private bool CanSaveStandard1StageLocation()
        {
            return this.step.CanSaveStandard1StageLocation;
        }

        private bool CanSaveStandard2StageLocation()
        {
            return this.step.CanSaveStandard2StageLocation;
        }

        private bool CanSaveStandard3StageLocation()
        {
            return this.step.CanSaveStandard3StageLocation;
        }

        private bool CanDriveStageToStandard1()
        {
            return this.step.CanDriveStageToStandard1;
        }

        private bool CanDriveStageToStandard2()
        {
            return this.step.CanDriveStageToStandard2;
        }

        private bool CanDriveStageToStandard3()
        {
            return this.step.CanDriveStageToStandard3;
        }

        private void SaveStageLocation(int standardIndex)
        {
            // Reached only through the save commands, with 1, 2 or 3; the step records the current
            // stage position for that standard.
            this.step.SavePosition(standardIndex);
        }

        private void DriveToStageLocation(int standardIndex)
        {
            // Does nothing when the standard has no saved position.
            this.step.DriveTo(standardIndex);
        }
    }
}
