/*
 * Presents the parameters of a selected batch-position layer group: comment, defocus and optional
 * defocus range, status, instrument mode, low-dose and phase-plate flags, and stage coordinates.
 * It also moves the microscope stage to the group's position on command. A selection change swaps
 * batchPositionParameters and re-notifies each displayed property. Lock and microscope-connection
 * events go through UpdateState, which the constructor also runs once so the initial flags reflect
 * the current connection. The Z and alpha-tilt check flags select which axes DriveTo sends, and
 * after a group switch each enabled axis is checked by default.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using System;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Rendario.Types;
using Maps.Common.Extensions;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Angle = Rendario.Types.Angle;
using Length = Rendario.Types.Length;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    /// <summary>
    /// View model of the control intended to be placed into control panel for layer group of the type BatchPositionLayerGroup
    /// </summary>
    public class BatchPositionLayerGroupControlViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Injected services; the selection, lock and microscope services are also subscribed to in
        /// the constructor.
        /// </summary>
        private readonly ITomographyDataService tomographyDataService;
        private readonly ITemMicroscopeManager temMicroscopeManager;
        private readonly ISystemLockService systemLockService;
        private readonly IDialogService dialogService;
        private readonly ISelectionService layerSelectionService;

        /// <summary>
        /// Parameters of the current group. This is an empty instance until a selected group yields
        /// parameters, and it stays unchanged whenever GetParameters returns null.
        /// </summary>
        private BatchPositionGroupParameters batchPositionParameters;
        /// <summary>
        /// Last selection cast to a layer group, or null when the selection is not a group; it lets
        /// repeated selection notifications be ignored.
        /// </summary>
        private ILayerGroup currentLayer;

        /// <summary>
        /// Backing fields for the axis and Drive To flags. The Enabled and visible flags are
        /// written only by UpdateState; the Checked flags are written by the view or by the
        /// selection handler.
        /// </summary>
        private bool isStageZEnabled;
        private bool isStageZChecked;
        private bool isAlphaTiltEnabled;
        private bool isAlphaTiltChecked;
        private bool isDriveToVisible;

        #endregion

        #region Constructors

        public BatchPositionLayerGroupControlViewModel(ISelectionService layerSelectionService,
                                                       ITomographyDataService tomographyDataService, ITemMicroscopeManager temMicroscopeManager, ISystemLockService systemLockService,
            IDialogService dialogService)
        {
            this.layerSelectionService = layerSelectionService;
            this.tomographyDataService = tomographyDataService;
            this.temMicroscopeManager = temMicroscopeManager;
            this.systemLockService = systemLockService;
            this.dialogService = dialogService;
            batchPositionParameters = new BatchPositionGroupParameters();

            layerSelectionService.CurrentLayerChanged += LayerSelectionService_CurrentLayerChanged;
            systemLockService.IsLockedChanged += SystemLockService_IsLockedChanged;

            // With no manager, UpdateState treats the microscope as disconnected, so Drive To
            // stays hidden and both axes stay disabled.
            if (temMicroscopeManager != null)
                temMicroscopeManager.IsConnectedChanged += MicroscopeManager_IsConnectedChanged;

            // The command runs DriveTo and can execute only while the system is unlocked.
            DriveToCommand = new MapsCommand(_ => DriveTo(), IsDriveToCommandEnabled, nameof(DriveToCommand));

            // Runs once so visibility and axis enablement match the connection state at
            // construction, before any event fires.
            UpdateState();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Each value below is read straight from batchPositionParameters, so it changes only when
        /// the selection handler swaps that object and re-notifies.
        /// </summary>
        public string Comment => batchPositionParameters.Comment;

        /// <summary>
        /// Defocus in micrometers
        /// </summary>
        public Length Defocus => new Length(batchPositionParameters.Defocus, LinearUnit.Micrometers);

        /// <summary>
        /// Indicates if defocus range is visible
        /// </summary>
        public bool HasDefocusRange => batchPositionParameters.DefocusRangeMin.HasValue && batchPositionParameters.DefocusRangeMax.HasValue;

        /// <summary>
        /// Minimum of defocus range. Value that is used only is <see cref="HasDefocusRange"/> is true.
        /// </summary>
        public Length DefocusRangeMin => batchPositionParameters.DefocusRangeMin.HasValue ? new Length(batchPositionParameters.DefocusRangeMin.Value, LinearUnit.Micrometers) : null;

        /// <summary>
        /// Maximum of defocus range. Value that is used only is <see cref="HasDefocusRange"/> is true.
        /// </summary>
        public Length DefocusRangeMax => batchPositionParameters.DefocusRangeMax.HasValue ? new Length(batchPositionParameters.DefocusRangeMax.Value, LinearUnit.Micrometers) : null;

        /// <summary>
        /// Status is the enum name as text; InstrumentMode is the description text that the
        /// GetEnumDescription extension returns for the enum value.
        /// </summary>
        public string Status => batchPositionParameters?.BatchPositionStatus.ToString();

        public string InstrumentMode => batchPositionParameters?.InstrumentMode.GetEnumDescription();

        public bool LowDoseEnabled => batchPositionParameters.LowDoseEnabled;

        public bool UsePhasePlate => batchPositionParameters.UsePhasePlate;

        /// <summary>
        /// X and Y come only from the group's stage position, converted to Length, and are null
        /// when absent; there is no fallback to the layer.
        /// </summary>
        public Length StageX => batchPositionParameters?.StagePosition.X?.ToRendarioType();
        
        public Length StageY => batchPositionParameters?.StagePosition.Y?.ToRendarioType();

        /// <summary>
        /// The Z and alpha-tilt rows appear only when the group's stage position carries that
        /// coordinate.
        /// </summary>
        public bool IsStageZVisible => batchPositionParameters?.StagePosition.Z != null;

        public bool IsStageZEnabled
        {
            get { return isStageZEnabled; }
            private set
            {
                if (isStageZEnabled == value)
                    return;

                isStageZEnabled = value;

                // Disabling an axis also unchecks it, so DriveTo cannot send an axis the user is
                // unable to toggle. Enabling keeps the current check state.
                if (!value)
                    IsStageZChecked = false;

                OnPropertyChanged(nameof(IsStageZEnabled));
            }
        }

        public bool IsStageZChecked
        {
            get { return isStageZChecked; }
            set
            {
                if (isStageZChecked == value)
                    return;

                isStageZChecked = value;
                OnPropertyChanged(nameof(IsStageZChecked));
            }
        }

        public Length StageZ => batchPositionParameters?.StagePosition.Z?.ToRendarioType();

        public bool IsAlphaTiltVisible => batchPositionParameters?.StagePosition.AT != null;

        public bool IsAlphaTiltEnabled
        {
            get { return isAlphaTiltEnabled; }
            private set
            {
                if (isAlphaTiltEnabled == value)
                    return;

                isAlphaTiltEnabled = value;

                // Same rule as for stage Z: a disabled alpha tilt is forced to unchecked.
                if (!value)
                    IsAlphaTiltChecked = false;

                OnPropertyChanged(nameof(IsAlphaTiltEnabled));
            }
        }

        public bool IsAlphaTiltChecked
        {
            get { return isAlphaTiltChecked; }
            set
            {
                if (isAlphaTiltChecked == value)
                    return;

                isAlphaTiltChecked = value;
                OnPropertyChanged(nameof(IsAlphaTiltChecked));
            }
        }

        public Angle AlphaTilt => batchPositionParameters?.StagePosition.AT?.ToRendarioType();

        public bool IsDriveToVisible
        {
            get { return isDriveToVisible; }
            private set
            {
                if (isDriveToVisible == value)
                    return;

                isDriveToVisible = value;
                OnPropertyChanged(nameof(IsDriveToVisible));
            }
        }

        public IMapsCommand DriveToCommand { get; }

        #endregion

        #region Private methods

        /// <summary>
        /// Command availability depends only on the system lock; connection state controls
        /// visibility through IsDriveToVisible.
        /// </summary>
        private bool IsDriveToCommandEnabled()
        {
            return !systemLockService.IsLocked;
        }

        private void LayerSelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            // The selection is cast before comparing, so moving between two non-group selections
            // compares null with null and returns early.
            if (currentLayer == layerSelectionService.CurrentLayer as ILayerGroup)
                return;

            // Stored before the parameter lookup, so the next notification for the same group is
            // skipped even if no parameters were found.
            currentLayer = layerSelectionService.CurrentLayer as ILayerGroup;

            // When no parameters come back, the previous group's values stay displayed and the
            // flags are left untouched.
            var currentLayerParameters = tomographyDataService.GetParameters(currentLayer);

            if (currentLayerParameters != null)
            {
                batchPositionParameters = currentLayerParameters;

                // Each computed property reads batchPositionParameters, so each must be
                // re-notified for bindings to show the new group.
                OnPropertyChanged(nameof(Comment));

                OnPropertyChanged(nameof(Defocus));

                OnPropertyChanged(nameof(HasDefocusRange));
                OnPropertyChanged(nameof(DefocusRangeMin));
                OnPropertyChanged(nameof(DefocusRangeMax));

                OnPropertyChanged(nameof(Status));
                OnPropertyChanged(nameof(InstrumentMode));
                OnPropertyChanged(nameof(LowDoseEnabled));
                OnPropertyChanged(nameof(UsePhasePlate));

                OnPropertyChanged(nameof(StageX));
                OnPropertyChanged(nameof(StageY));

                OnPropertyChanged(nameof(StageZ));
                OnPropertyChanged(nameof(IsStageZChecked));
                OnPropertyChanged(nameof(IsStageZEnabled));
                OnPropertyChanged(nameof(IsStageZVisible));

                OnPropertyChanged(nameof(AlphaTilt));
                OnPropertyChanged(nameof(IsAlphaTiltChecked));
                OnPropertyChanged(nameof(IsAlphaTiltEnabled));
                OnPropertyChanged(nameof(IsAlphaTiltVisible));

                // UpdateState runs before the defaults below so the Enabled flags are current. For
                // example, with the microscope connected both Z and alpha tilt start checked; when
                // disconnected, both remain unchecked.
                UpdateState();

                if (IsStageZEnabled)
                    IsStageZChecked = true;

                if (IsAlphaTiltEnabled)
                    IsAlphaTiltChecked = true;
            }
        }

        private void MicroscopeManager_IsConnectedChanged(object sender, EventArgs e) => UpdateState();
        private void SystemLockService_IsLockedChanged(object sender, EventArgs e) => UpdateState();

        private void UpdateState()
        {
            // Drive To is shown only while a manager exists and reports that it is connected.
            IsDriveToVisible = temMicroscopeManager != null && temMicroscopeManager.IsConnected;
            // Re-evaluates IsDriveToCommandEnabled; this is how lock changes reach the command.
            DriveToCommand.RaiseCanExecuteChanged();
            // Both axes follow the connection state. Going disconnected also clears their checked
            // flags through the setters.
            IsStageZEnabled = IsAlphaTiltEnabled = temMicroscopeManager != null && temMicroscopeManager.IsConnected;
        }

        private void DriveTo()
        {
            // Prefers the corrected stage position and otherwise uses the group's uncorrected
            // stage position.
            var position = batchPositionParameters.StagePositionWithCorrections ?? batchPositionParameters.StagePosition;
            // X and Y are always sent. Z and alpha tilt are sent only when checked, and the
            // remaining two slots are passed as null.
            Position targetPosition = new Position(position.X, position.Y,
            IsStageZChecked ? position.Z : null, /*z*/
            null, /*alpha*/
            IsAlphaTiltChecked? position.AT : null, /*alpha tilt*/
                null /* beta tilt*/);

            // An exception thrown by the MoveToAsync call is logged and shown to the user in an
            // error dialog with an OK button.
            try
            {
                temMicroscopeManager.MoveToAsync(this, targetPosition);
            }
            catch (Exception ex)
            {
                var message = "Error while moving the stage";
                Maps.LoggingService.Log.Error(this, message, ex);
                dialogService.ShowMessage(message, ex.Message, MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Error);
            }
        }

        #endregion
    }
}
