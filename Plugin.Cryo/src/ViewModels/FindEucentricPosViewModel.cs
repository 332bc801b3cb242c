/*
 * Drives a dialog that finds the stage's eucentric position from stage states recorded at
 * different tilts. The constructor records the starting state. Tilt commands move the stage on a
 * pool thread and can shift Y and Z to compensate. The calculate command records the current state
 * and passes the whole list to the stage calculator. Stage-position and lock events keep
 * TiltEnabled and CalculateEnabled current, and a lock turns both off. A successful calculation is
 * published through EucentricPosition, and Closing is then raised once until SetClosed is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services;
using Maps.LoggingService;
using Maps.Plugins.ViewModels;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Plugin.Cryo.ViewModels
{
    public class FindEucentricPosViewModel : ViewModelBase, Rendario.Applications.Perseus.Base.Interfaces.IClosing
    {
        public FindEucentricPosViewModel(bool useTiltCompensation,
                                         ISemManager semManager,
                                         IDialogService dialogService,
                                         ISystemLockService systemLockService)
        {
            this.dialogService = dialogService;
            this.semManager = semManager;
            this.systemLockService = systemLockService;
            this.useTiltCompensation = useTiltCompensation;

            startCommand = new MapsCommand(_ => Start(), () => true);
            // The command parameter must be a string holding a number of steps, which is
            // multiplied by TiltStep to give degrees. For example, "-1" with TiltStep 5 tilts by
            // -5 degrees. The cast or double.Parse throws if the parameter is not such a string.
            tiltCommand = new MapsCommand(param => ChangeTilt((double.Parse((string)param) * TiltStep)), () => true);
            addPosCommand = new MapsCommand(_ => AddStagePosToCalculation(), () => true);
            calculateEucentricCommand = new MapsCommand(_ => CalculateEucentricPosition(), () => true);

            // Close and OnDispose both remove these two subscriptions.
            semManager.Stage.CurrentMechanicalPositionChanged += SemManager_CurrentMechanicalPositionChanged;
            systemLockService.IsLockedChanged += SystemLockService_IsLockedChanged;

            // Step sizes in degrees offered for the tilt command; TiltStep starts at the largest.
            availableTiltSteps = new List<int>() { 2, 5, 10 };
            tiltStep = 10;
            tiltEnabled = !systemLockService.IsLocked;
            // Calculation stays off until the tilt has moved more than one degree away from the
            // first recorded state (see UpdateCalculateEnabled).
            calculateEnabled = false;

            // Records the starting state so that stageStates[0] is the reference tilt that
            // UpdateCalculateEnabled compares against.
            AddStagePosToCalculation();
        }

        /// <summary>
        /// Removes the same two subscriptions that Close removes, so they are gone however the
        /// dialog ends.
        /// </summary>
        protected override void OnDispose(bool disposing)
        {
            if(disposing)
            {
                semManager.Stage.CurrentMechanicalPositionChanged -= SemManager_CurrentMechanicalPositionChanged;
                systemLockService.IsLockedChanged -= SystemLockService_IsLockedChanged;
            }

            base.OnDispose(disposing);
        }

        private void SemManager_CurrentMechanicalPositionChanged(object sender, StagePositionChangedEventArgs e)
        {
            UpdateCalculateEnabled();
        }

        private void SystemLockService_IsLockedChanged(object sender, EventArgs e)
        {
            TiltEnabled = !systemLockService.IsLocked;

            UpdateCalculateEnabled();
        }

        /// <summary>
        /// Enables calculation only when the system is unlocked and the current tilt differs from
        /// the first recorded state's tilt by more than one degree. For example, a reference of 0
        /// and a current tilt of 10 degrees enables it, while 0.5 degrees does not. If either tilt
        /// is missing, it stays off.
        /// </summary>
        private void UpdateCalculateEnabled()
        {
            if(systemLockService.IsLocked)
            {
                CalculateEnabled = false;
                return;
            }

            var enabled = false;

            if(stageStates.Count > 0)
            {
                if(stageStates[0].MechanicalPosition.AT.HasValue)
                {
                    if(semManager.Stage.CurrentMechanicalPosition.AT.HasValue)
                    {
                        if(Math.Abs(semManager.Stage.CurrentMechanicalPosition.AT.Value.Degrees - stageStates[0].MechanicalPosition.AT.Value.Degrees) > 1)
                            enabled = true;
                    }
                }
            }

            CalculateEnabled = enabled;
        }

        /// <summary>
        /// Restarts the measurement: clears the result flag and all recorded states, then records
        /// the current state as the new reference.
        /// </summary>
        private void Start()
        {
            EucentricPositionSet = false;
            stageStates.Clear();
            AddStagePosToCalculation();
        }

        private void AddStagePosToCalculation()
        {
            stageStates.Add(semManager.Stage.StageCalculator.GetStageState());
        }

        /// <summary>
        /// The current state is appended first, so the calculator receives at least the reference
        /// state and the present one. On failure the error is logged and shown, and the dialog
        /// stays open with the appended state still in the list. On success the result is published
        /// and Close raises Closing.
        /// </summary>
        private void CalculateEucentricPosition()
        {
            AddStagePosToCalculation();
            Position eucentricPosition;
            try
            {
                eucentricPosition = semManager.Stage.StageCalculator.CalculateEucentricPosition(stageStates);
            }
            catch(Exception x)
            {
                Log.Error(this, "Exception thrown during eucentric position calculation.", x);
                dialogService.ShowMessage("Error",
                                          "Cannot calculate eucentric position. Please try to tilt stage again and move to lamella site.",
                                          MessageDialog.ButtonPreset.Ok,
                                          MessageDialog.DialogIcon.Exclamation);
                return;
            }


            EucentricPosition = eucentricPosition;
            Close();
        }

        /// <summary>
        /// difference is in degrees and is added to the current mechanical tilt. The move runs on a
        /// pool thread so the UI stays responsive. TiltEnabled is cleared here and set back by a
        /// lock change, or when the tilt fails.
        /// </summary>
        private void ChangeTilt(double difference)
        {
            // While locked, nothing is queued and TiltEnabled is left as it is.
            if(systemLockService.IsLocked)
                return;

            TiltEnabled = false;

            ThreadPool.QueueUserWorkItem(new WaitCallback(a =>
            {
                // Assumes the stage reports a tilt; AT.Value throws if it is absent, and the catch
                // below reports it.
                var prevTilt = 0.0;
                // prevTilt stays 0 if reading the tilt fails, so the error message then shows only
                // the difference; a difference of 5 reports "Cannot tilt stage to 5".
                try
                {
                    prevTilt = semManager.Stage.CurrentMechanicalPosition.AT.Value.Degrees;
                    // Only the AT axis is given; the other five axes are passed as null.
                    semManager.Stage.MoveToMechanical(this,
                                                      new Position(null, null, null, null, Angle.FromDegrees(prevTilt + difference), null));
                    // Compensation runs after the move and measures the tilt actually reached, not
                    // the one requested.
                    if(useTiltCompensation)
                        CompensateTiltChange(prevTilt);
                }
                catch(Exception x)
                {
                    Log.Error(this, String.Format("Cannot tilt stage to {0}", prevTilt + difference), x);
                    dialogService.ShowMessage("Error",
                                              String.Format("Cannot tilt stage to {0}", prevTilt + difference),
                                              MessageDialog.ButtonPreset.Ok,
                                              MessageDialog.DialogIcon.Exclamation);
                    // The failed tilt may never have taken the lock, so no lock change would
                    // enable tilt again.
                    TiltEnabled = !systemLockService.IsLocked;
                }
            }));
        }

        /// <summary>
        /// Shifts the stage in world Y and Z using d = ion-beam WD minus EucentricWD and θ = the
        /// tilt change: Y moves by sin(θ)·d and Z by (cos(θ) − 1)·d, with X given as zero.
        /// </summary>
        private void CompensateTiltChange(double previousTilt)
        {
            // calculate change in stage working distance resulting from tilt change
            var wd = semManager.Stage.GetWD(SemBeamType.Ion).Micrometers;
            // Reads AT.Value again, so the stage must still report a tilt; an absent tilt throws
            // into the catch in ChangeTilt.
            var tiltAngle = (semManager.Stage.CurrentMechanicalPosition.AT.Value.Degrees - previousTilt) * Math.PI / 180.0; // change in tilt angle in radians
            // For a 10 degree change (0.1745 rad) and d = 100 µm, Y ≈ 17.36 µm and Z ≈ −1.52 µm.
            // When WD equals EucentricWD, both are zero.
            var yChange = Math.Sin(tiltAngle) * (wd - semManager.Stage.EucentricWD.Micrometers);
            var zChange = (Math.Cos(tiltAngle) - 1) * (wd - semManager.Stage.EucentricWD.Micrometers);

            // move stage to compensate for working distance change
            semManager.Stage.MoveByInWorld(this,
                                           new Position(Length.FromMicrometers(0), Length.FromMicrometers(yChange), Length.FromMicrometers(zChange), null, null, null));
        }

        public Position EucentricPosition
        {
            get => eucentricPosition;
            private set
            {
                // While EucentricPositionSet is false, any value is stored and announced, even one
                // equal to the old field. After that, only a changed value is.
                if(!EucentricPositionSet || eucentricPosition != value)
                {
                    eucentricPosition = value;
                    EucentricPositionSet = true;
                    OnPropertyChanged("EucentricPosition");
                }
            }
        }

        public bool EucentricPositionSet
        {
            get => eucentricPositionSet;
            private set
            {
                if(eucentricPositionSet != value)
                {
                    eucentricPositionSet = value;
                    OnPropertyChanged("EucentricPositionSet");
                }
            }
        }

        public IList<int> AvailableTiltSteps
        {
            get => availableTiltSteps;
        }

        /// <summary>
        /// The number of degrees that one tilt-command step represents. The setter accepts any
        /// integer, not only the values in AvailableTiltSteps.
        /// </summary>
        public int TiltStep
        {
            get => tiltStep;
            set
            {
                if(tiltStep != value)
                {
                    tiltStep = value;
                    OnPropertyChanged("TiltStep");
                }
            }
        }

        public bool TiltEnabled
        {
            get => tiltEnabled;
            private set
            {
                if(tiltEnabled != value)
                {
                    tiltEnabled = value;
                    OnPropertyChanged("TiltEnabled");
                }
            }
        }

        public bool CalculateEnabled
        {
            get => calculateEnabled;
            private set
            {
                if(calculateEnabled != value)
                {
                    calculateEnabled = value;
                    OnPropertyChanged("CalculateEnabled");
                }
            }
        }

        public ICommand StartCommand
        {
            get => startCommand;
        }

        public ICommand TiltCommand
        {
            get => tiltCommand;
        }

        public ICommand AddPosCommand
        {
            get => addPosCommand;
        }

        public ICommand CalculateEucentricCommand
        {
            get => calculateEucentricCommand;
        }

        /// <summary>
        /// Set by Close and cleared by SetClosed; while it is set, further Close calls do nothing.
        /// </summary>
        public bool IsClosing
        {
            get => isClosing;
            private set
            {
                if(isClosing != value)
                {
                    isClosing = value;
                    OnPropertyChanged("IsClosing");
                }
            }
        }

        public event EventHandler Closing;

        /// <summary>
        /// Unsubscribes from the stage and lock events before raising Closing, so no enable updates
        /// arrive after closing. The IsClosing guard limits Closing to once per SetClosed cycle.
        /// </summary>
        private void Close()
        {
            if(!IsClosing)
            {
                semManager.Stage.CurrentMechanicalPositionChanged -= SemManager_CurrentMechanicalPositionChanged;
                systemLockService.IsLockedChanged -= SystemLockService_IsLockedChanged;
                IsClosing = true;
                if(Closing != null)
                    Closing(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clearing the flag lets a later Close unsubscribe and raise Closing again.
        /// </summary>
        public void SetClosed()
        {
            IsClosing = false;
        }


        private readonly IDialogService dialogService;
        private readonly ISystemLockService systemLockService;
        private readonly ISemManager semManager;
        /// <summary>
        /// Stage states in the order they were recorded. Index 0 is the reference for enabling
        /// calculation, and the whole list goes to the calculator.
        /// </summary>
        private readonly List<ISemStageState> stageStates = new List<ISemStageState>();
        /// <summary>
        /// When true, each tilt move is followed by CompensateTiltChange.
        /// </summary>
        private readonly bool useTiltCompensation;

        private Position eucentricPosition;
        private bool eucentricPositionSet;

        private readonly ICommand startCommand;
        private readonly ICommand tiltCommand;
        private readonly ICommand addPosCommand;
        private readonly ICommand calculateEucentricCommand;

        private int tiltStep;
        private readonly List<int> availableTiltSteps;
        private bool tiltEnabled;
        private bool calculateEnabled;

        private bool isClosing;
    }
}
