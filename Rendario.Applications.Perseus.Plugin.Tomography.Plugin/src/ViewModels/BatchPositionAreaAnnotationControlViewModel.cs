/*
 * Mirrors the tomography parameters of whichever annotation layer the selection service makes
 * current. It exposes defocus, stage X/Y and optional Z and alpha tilt for binding, and drives the
 * microscope stage to that position on command. A layer change replaces areaParameters and raises
 * change notifications for the displayed properties. Lock and connection events only recompute the
 * enable and visibility flags through UpdateState. The Z and alpha-tilt check flags decide which
 * axes DriveTo sends, and after a layer switch each enabled axis is checked again by default.
 */
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using System;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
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
using BaseTypesConversions = Maps.Common.Extensions.BaseTypesConversions;
// ReSharper disable ExplicitCallerInfoArgument

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class BatchPositionAreaAnnotationControlViewModel : AnnotationViewModel
    {
        #region Fields

        /// <summary>
        /// Injected services; the selection, lock and microscope services are also event sources
        /// that the constructor subscribes to.
        /// </summary>
        private readonly ITomographyDataService tomographyDataService;
        private readonly ITemMicroscopeManager temMicroscopeManager;
        private readonly ISystemLockService systemLockService;
        private readonly IDialogService dialogService;
        private readonly ISelectionService layerSelectionService;

        /// <summary>
        /// Parameters of the current annotation layer. It starts as an empty instance so getters
        /// have an object to read before any layer is selected, and it is replaced only when the
        /// data service returns parameters for a newly selected layer.
        /// </summary>
        private BatchPositionAreaParameters areaParameters;

        /// <summary>
        /// Backing fields for the axis and Drive To flags. The Enabled and visible flags are
        /// written only from UpdateState; the Checked flags are written by the view or by the
        /// layer-change handler.
        /// </summary>
        private bool isStageZEnabled;
        private bool isStageZChecked;
        private bool isAlphaTiltEnabled;
        private bool isAlphaTiltChecked;
        private bool isDriveToVisible;

        #endregion

        #region Constructors

        public BatchPositionAreaAnnotationControlViewModel(IServiceLocator serviceFactory, ISelectionService layerSelectionService,
            ITomographyDataService tomographyDataService, ITemMicroscopeManager temMicroscopeManager, ISystemLockService systemLockService,
            IDialogService dialogService)
            :
            base(serviceFactory, temMicroscopeManager)
        {
            this.layerSelectionService = layerSelectionService;
            this.tomographyDataService = tomographyDataService;
            this.temMicroscopeManager = temMicroscopeManager;
            this.systemLockService = systemLockService;
            this.dialogService = dialogService;
            areaParameters = new BatchPositionAreaParameters();

            layerSelectionService.CurrentLayerChanged += LayerSelectionService_CurrentLayerChanged;
            systemLockService.IsLockedChanged += SystemLockService_IsLockedChanged;

            // With no manager, UpdateState reports not connected, so Drive To stays hidden and
            // both axes stay disabled.
            if (temMicroscopeManager != null)
                temMicroscopeManager.IsConnectedChanged += MicroscopeManager_IsConnectedChanged;

            // The command runs DriveTo and can execute only while the system is unlocked. No
            // UpdateState runs here, so every flag starts false until a layer, lock or connection
            // event arrives.
            DriveToCommand = new MapsCommand(_ => DriveTo(), IsDriveToCommandEnabled, nameof(DriveToCommand));
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Defocus is shown only for exposure-area templates. The stored number is read as
        /// micrometers, so 2.5 becomes a 2.5 µm Length, and the result is null when no value is
        /// stored.
        /// </summary>
        public bool IsDefocusVisible => areaParameters.TemplateAreaType == TemplateAreaType.ExposureArea;

        public Length Defocus => areaParameters.Defocus.HasValue ? new Length(areaParameters.Defocus.Value, LinearUnit.Micrometers) : null;

        /// <summary>
        /// When the parameters hold no X (or Y, below), the current annotation layer's own stage
        /// position is used, converted to the Rendario Length type.
        /// </summary>
        public Length StageX => areaParameters?.StagePosition.X?.ToRendarioType() ?? CurrentAnnotationLayer?.StagePosition.X?.ToRendarioType();

        public Length StageY => areaParameters?.StagePosition.Y?.ToRendarioType() ?? CurrentAnnotationLayer?.StagePosition.Y?.ToRendarioType();

        /// <summary>
        /// The Z and alpha-tilt rows appear only when the parameters carry that coordinate.
        /// </summary>
        public bool IsStageZVisible => areaParameters?.StagePosition.Z != null;

        public bool IsStageZEnabled
        {
            get { return isStageZEnabled; }
            private set
            {
                if (isStageZEnabled == value)
                    return;

                isStageZEnabled = value;

                // Disabling an axis also unchecks it, so DriveTo cannot send an axis the user is
                // unable to toggle. Enabling leaves the check state as it was.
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

        public Length StageZ => areaParameters?.StagePosition.Z?.ToRendarioType();

        public bool IsAlphaTiltVisible => areaParameters?.StagePosition.AT != null;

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

        public Angle AlphaTilt => areaParameters?.StagePosition.AT?.ToRendarioType();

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
        /// Command availability depends only on the system lock; connection state affects the
        /// button's visibility instead, through IsDriveToVisible.
        /// </summary>
        private bool IsDriveToCommandEnabled()
        {
            return !systemLockService.IsLocked;
        }

        private void SystemLockService_IsLockedChanged(object sender, EventArgs e) => UpdateState();

        private void MicroscopeManager_IsConnectedChanged(object sender, EventArgs e) => UpdateState();

        private void LayerSelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            // Ignores repeated notifications for the layer that is already shown.
            if (CurrentLayer == layerSelectionService.CurrentLayer)
                return;

            // A selection that is not an annotation layer casts to null. Whenever GetParameters
            // returns null, the previous parameters and flags remain displayed.
            CurrentLayer = layerSelectionService.CurrentLayer as IAnnotationLayer;

            var annotationLayerParameters = tomographyDataService.GetParameters(CurrentAnnotationLayer);

            if (annotationLayerParameters != null)
            {
                areaParameters = annotationLayerParameters;

                // Each computed property reads areaParameters, so each must be re-notified for
                // bindings to show the new layer.
                OnPropertyChanged(nameof(Defocus));
                OnPropertyChanged(nameof(IsDefocusVisible));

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
                // example, with the microscope connected both Z and alpha tilt start checked for
                // the new layer; when disconnected, both stay unchecked.
                UpdateState();

                if (IsStageZEnabled)
                    IsStageZChecked = true;

                if (IsAlphaTiltEnabled)
                    IsAlphaTiltChecked = true;
            }
        }

        private void UpdateState()
        {
            // Drive To is shown only while a microscope manager exists and reports that it is
            // connected.
            IsDriveToVisible = temMicroscopeManager != null && temMicroscopeManager.IsConnected;
            // Re-evaluates IsDriveToCommandEnabled; this is how lock changes reach the command.
            DriveToCommand.RaiseCanExecuteChanged();
            // Both axes follow the connection state. Going disconnected also clears their checked
            // flags through the setters.
            IsStageZEnabled = IsAlphaTiltEnabled = temMicroscopeManager != null && temMicroscopeManager.IsConnected;
        }

        private void DriveTo()
        {
            // Prefers the corrected stage position and otherwise uses the annotation layer's
            // origin.
            var position = areaParameters.StagePositionWithCorrections ?? CurrentAnnotationLayer.Origin;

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
