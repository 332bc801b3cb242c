/*
 * Drives the viewer's context-menu commands that place lamella sites, ROIs and fiducials as
 * annotation layers. Site commands take a stage position either from a clicked "x;y" parameter or
 * from the connected SEM's current stage. SiteOnPosition then picks a parent group and annotation
 * manager, creates the layer, colours it, registers its type with CryoLayerManager and selects it.
 * ROI and fiducial placement first needs a visible multi-plane image layer and a chosen lamella,
 * and stores that image's current plane on the new annotation's parameters. Lock, project,
 * settings and SEM connection events each requeue UpdateState to refresh the site commands.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Types;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Plugin.Cryo.Manager;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;
using System.Drawing;
using System.Linq;
using System.Windows;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Plugin.Cryo.ViewModels
{
    public class ViewerContextMenuViewModel : ViewModelBase
    {
        private readonly SiteAnnotationManager siteManager;
        private readonly RoiAnnotationManager roiManager;
        private readonly FiducialAnnotationManager fiducialManager;
        private readonly CryoSettings cryoSettings;
        private readonly ILayersManagerService layersManagerService;
        private readonly ISelectionService selectionService;
        private readonly IDialogService dialogService;
        private readonly ISemManager semManager;
        private readonly ISystemLockService systemLockService;
        private readonly IDispatcherService dispatcherService;
        private readonly CryoProjectSettingsHolder cryoProjectSettingsHolder;
        private readonly CryoLayerManager cryoLayerManager;
        private readonly IViewerService viewerService;
        private readonly IApplicationService applicationService;

        public ViewerContextMenuViewModel(
            IApplicationService applicationService,
            SiteAnnotationManager siteManager,
            RoiAnnotationManager roiManager,
            FiducialAnnotationManager fiducialManager,
            CryoSettings cryoSettings,
            ILayersManagerService layersManagerService,
            ISelectionService selectionService,
            IDialogService dialogService,
            ISystemLockService systemLockService,
            IDispatcherService dispatcherService,
            ISemManager semManager,
            CryoProjectSettingsHolder cryoProjectSettingsHolder,
            CryoLayerManager cryoLayerManager,
            IViewerService viewerService)
        {
            this.siteManager = siteManager;
            this.roiManager = roiManager;
            this.fiducialManager = fiducialManager;
            this.cryoSettings = cryoSettings;
            this.layersManagerService = layersManagerService;
            this.selectionService = selectionService;
            this.dialogService = dialogService;
            this.systemLockService = systemLockService;
            this.dispatcherService = dispatcherService;
            this.semManager = semManager;

            this.cryoProjectSettingsHolder = cryoProjectSettingsHolder;
            this.cryoLayerManager = cryoLayerManager;
            this.viewerService = viewerService;
            this.applicationService = applicationService;
            // These subscriptions keep the site commands' CanExecute current; each is removed
            // again in OnDispose, and the SEM one only when a SEM manager was supplied.
            systemLockService.IsLockedChanged += SystemLockService_IsLockedChanged;
            applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
            cryoProjectSettingsHolder.ProjectSettingsChanged += CryoProjectSettingsHolder_ProjectSettingsChanged;
            if (semManager != null)
                semManager.IsConnectedChanged += SemManager_IsConnectedChanged;
            // The string parameter is parsed as "x;y" and turned into stage X and Y in meters by
            // TryGetStagePosition.
            SiteHereCommand = new MapsCommand(param => SiteHere((string)param, "Lamella", LayerType.Lamella), IsProjectUnlocked);
            SiteOnFOVCommand = new MapsCommand(_ => SiteOnFOV(),CanSiteOnFovCommand);
            RoiCommand = new MapsCommand(param => AddLamellaAnnotation((string)param, "ROI", LayerType.Roi));
            FiducialCommand = new MapsCommand(param => AddLamellaAnnotation((string)param, "Fiducial", LayerType.Fiducial));
            // Raises CanExecuteChanged once so bound controls query the initial state.
            UpdateState();
        }

        public bool CanSiteOnFovCommand()
        {
            // Placing at the field of view reads the live stage, so it needs a connected SEM and
            // an unlocked system.
            return semManager != null && semManager.IsConnected && !systemLockService.IsLocked;
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                systemLockService.IsLockedChanged -= SystemLockService_IsLockedChanged;
                applicationService.CurrentProjectChanged -= ApplicationService_CurrentProjectChanged;
                cryoProjectSettingsHolder.ProjectSettingsChanged -= CryoProjectSettingsHolder_ProjectSettingsChanged;
                if (semManager != null)
                    semManager.IsConnectedChanged -= SemManager_IsConnectedChanged;
            }
            base.OnDispose(disposing);
        }

        private void CryoProjectSettingsHolder_ProjectSettingsChanged(object sender, EventArgs e)
        {
            // Queued on the dispatcher instead of raising CanExecuteChanged on the event's own
            // thread.
            dispatcherService.BeginInvoke(UpdateState);
        }

        private void ApplicationService_CurrentProjectChanged(object sender, EventArgs e)
        {
            dispatcherService.BeginInvoke(UpdateState);
        }

        private void SystemLockService_IsLockedChanged(object sender, EventArgs e)
        {
            dispatcherService.BeginInvoke(UpdateState);
        }

        private void SemManager_IsConnectedChanged(object sender, EventArgs e)
        {
            dispatcherService.BeginInvoke(UpdateState);
        }

        private void UpdateState()
        {
            SiteHereCommand.RaiseCanExecuteChanged();
            SiteOnFOVCommand.RaiseCanExecuteChanged();
        }

        private bool IsProjectUnlocked()
        {
            // A null ProjectSettings counts as unlocked, so Site Here stays enabled when no
            // settings are held.
            return cryoProjectSettingsHolder.ProjectSettings == null || !cryoProjectSettingsHolder.ProjectSettings.IsLocked;
        }

        private IAnnotationLayer SiteHere(string param, string siteName, LayerType layerType, ILayerGroup parent = null)
        {
            // An unparsable parameter ends here with an error dialog and a null result;
            // SiteHereCommand discards the return value.
            if (TryGetStagePosition(param, out var position))
            {
                return SiteOnPosition(position, siteName, layerType, parent);
            }
            else
            {
                dialogService.ShowUnexpectedError("Cannot calculate stage coordinates for given position.");
                return null;
            }
        }

        private bool TryGetStagePosition(string param, out Position position)
        {
            // A null result from Parse means the parameter was missing or not numeric.
            var clickedOn = SiteCommandParameters.Parse(param);
            if (clickedOn != null)
            {
                // Rotation defaults to 0 degrees and is copied from the live stage only when a SEM
                // is connected and reports an R value; the remaining Position arguments are passed
                // as null.
                Angle notAngle = Angle.FromDegrees(0);
                if (semManager != null && semManager.IsConnected)
                {
                    Position sp = semManager.CurrentStagePosition;
                    if (sp.R != null)
                        notAngle = sp.R.Value;
                }

                // Example: "0.001;0.002" gives X = 0.001 m and Y = 0.002 m with the current stage
                // rotation.
                position = new Position(Length.FromMeters(clickedOn.MouseClickLocation.X), Length.FromMeters(clickedOn.MouseClickLocation.Y), null, notAngle, null, null);
                return true;
            }
            position = default(Position);
            return false;
        }

        private void SiteOnFOV()
        {
            Position position;
            // Any exception from the stage read is logged and shown, and no site is created.
            try
            {
                position = semManager.CurrentStagePosition;
            }  
            catch (Exception e)
            {
                Log.Error(this, "Cannot read stage coordinates from microscope.", e);
                dialogService.ShowMessage("Error", "Cannot read stage coordinates from microscope.", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Error);
                return;
            }

            // Field-of-view sites take the default parent choice and the Lamella type.
            SiteOnPosition(position, "Lamella", LayerType.Lamella);
        }

        private IAnnotationLayer SiteOnPosition(Position position, string name, LayerType layerType, ILayerGroup parent = null)
        {
            ILayerGroup parentLayerGroup;
            // Parent choice: an explicit group wins, then the parent of the currently selected
            // layer, then the first root group; a group named "Layer" is created only when no root
            // group exists.
            if (parent != null)
            {
                parentLayerGroup = parent;
            }
            else
            {
                if (selectionService.CurrentLayer != null)
                {
                    parentLayerGroup = layersManagerService.FindParent(selectionService.CurrentLayer.Guid);
                }
                else
                {
                    parentLayerGroup = layersManagerService.GetRootLayerGroups().FirstOrDefault() ?? layersManagerService.CreateLayerGroup("Layer", null);
                }
            }

            IAnnotationManager annotationManager;
            // Lamella and any other type fall to the site manager.
            switch (layerType)
            {
                case LayerType.Roi:
                    annotationManager = roiManager;
                    break;
                case LayerType.Fiducial:
                    annotationManager = fiducialManager;
                    break;
                default:
                    annotationManager = siteManager;
                    break;
            }

            // Rotation and both lengths are created empty; only position, name, parent and manager
            // come from the caller.
            var site = layersManagerService.CreateAnnotationLayer(name, parentLayerGroup, position, Angle.Empty, Length.Empty, Length.Empty, annotationManager, false);

            site.Color = ToDrawingColor(cryoSettings.DefaultSiteColor);
            // Registering the type here also creates the layer's cached parameters, which
            // AddLamellaAnnotation later fills with plane data, and raises LayerAdded.
            cryoLayerManager.AddLayer(site, layerType);
            // Selecting the new layer replaces the user's previous selection.
            selectionService.SelectLayer(site);
            return site;
        }

        public IMapsCommand SiteHereCommand { get; }
        public IMapsCommand SiteOnFOVCommand { get; }
        public IMapsCommand RoiCommand { get; }
        public IMapsCommand FiducialCommand { get; }

        private void AddLamellaAnnotation(string param, string annotationName, LayerType layerType)
        {
            IImageLayer preselectedLayer = null;
            // Only a selected image layer with more than one plane, a Z stack, qualifies; a
            // single-plane image is treated like no selection.
            if (selectionService.CurrentLayer != null && selectionService.CurrentLayer is IImageLayer)
            {
                var layer = (IImageLayer)selectionService.CurrentLayer;
                if (layer.NumPlanes > 1)
                {
                    preselectedLayer = layer;
                }
            }

            if (preselectedLayer == null)
            {
                dialogService.ShowMessage("Cannot find selected plane", "Please select image layer with Z stack first.", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Warning);
                return;
            }

            if (!preselectedLayer.Visible || !preselectedLayer.ParentVisible)
            {
                dialogService.ShowMessage("Cannot use selected plane", "The selected image layer is not visible. Please use only visible layers for placement.", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Warning);
                return;
            }

            // When the parameter parses, the click is converted to viewer coordinates and picked;
            // if the preselected image is not among the hit layers, the user must answer Yes to
            // continue. An unparsable parameter skips this check and fails later in SiteHere.
            if (TryGetStagePosition(param, out var position))
            {
                var viewerPosition = viewerService.GetViewerPos(position);
                var results = viewerService.Pick(viewerPosition);
                if (!results.Layers.Any(x => x.Layer == preselectedLayer))
                {
                    //If the picked layer is not in the Pick pool, then show a dialog box to ask if the user really wants to continue
                    if (dialogService.ShowMessage("Out of bounds", $"Position is out of bounds of selected image layer. Do you really want to use {preselectedLayer.DisplayName} for placement?", MessageDialog.ButtonPreset.YesNo, MessageDialog.DialogIcon.Question) != MessageDialog.Result.Yes)
                    {
                        return;
                    }
                }
            }


            var pickLayerViewModel = new PickLamellaLayerViewModel(layersManagerService, siteManager, cryoLayerManager);
            // Result starts as Cancel, so when no lamella exists the message is shown and nothing
            // further happens.
            var result = MessageDialog.Result.Cancel;
            if (pickLayerViewModel.HasLayersToChoose)
            {
                result = dialogService.ShowCustomContentDialog("Select lamella", pickLayerViewModel, MessageDialog.ButtonPreset.OkCancel, HorizontalAlignment.Right, true);
            }
            else
            {
                dialogService.ShowMessage("No Lamelas defined.", annotationName + " cannot be defined, as no Lamella exists.", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Exclamation);
            }

            if (result == MessageDialog.Result.Ok)
            {
                var parent = pickLayerViewModel.SelectedLayer;
                // Existing children match by case-insensitive substring of the annotation name, so
                // "ROI" matches a child named "Roi 2"; the query is lazy, so ToList takes a
                // snapshot before DeleteLayer runs.
                var layerExists = parent.Layers.Where(x => x.DisplayName.ToUpper().Contains(annotationName.ToUpper()));
                if (layerExists.Any())
                {
                    // Only an explicit No keeps the existing annotations; Yes deletes every match
                    // before the new one is placed.
                    if (dialogService.ShowMessage(annotationName + " already exists.", "Do you want to redefine existing " + annotationName + "?", MessageDialog.ButtonPreset.YesNo, MessageDialog.DialogIcon.Exclamation) == MessageDialog.Result.No)
                    {
                        return;
                    }
                    foreach (var layer in layerExists.ToList())
                    {
                        layersManagerService.DeleteLayer(layer);
                    }
                }

                // SiteHere returns null, after showing an error, when the parameter does not
                // parse; nothing is placed then.
                var annotation = SiteHere(param, annotationName, layerType, parent);
                if (annotation == null)
                    return;

                // The new annotation's parameters record which plane of the Z stack it was placed
                // on, the plane spacing and the image layer's display name.
                var planeInfo = cryoLayerManager.GetOrCreateParameters(annotation) as ILayerPlaneInfo;
                planeInfo.PlaneIndex = preselectedLayer.CurrentPlane;
                // PlaneSpacing is rebuilt as the Base.Types Length from its value in meters.
                planeInfo.PlaneSpacing = Length.FromMeters(preselectedLayer.PlaneSpacing.Meters);
                planeInfo.ImageLayerName = preselectedLayer.DisplayName;
                
            }

        }


        /// <summary>
        /// Copies the WPF colour's alpha, red, green and blue bytes unchanged, so (255, 0, 128,
        /// 255) stays (255, 0, 128, 255).
        /// </summary>
        public Color ToDrawingColor(System.Windows.Media.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Holds a click location parsed from the "x;y" command parameter.
        /// </summary>
        private class SiteCommandParameters
        {
            public PointD MouseClickLocation { get; set; }

            /// <summary>
            /// Formats the location as "X;Y", the shape Parse reads back.
            /// </summary>
            public string ToString()
            {
                return string.Format("{0};{1}", MouseClickLocation.X, MouseClickLocation.Y);
            }

            /// <summary>
            /// Returns null for a null string or a non-numeric part such as "a;1". With fewer than
            /// two parts, or an empty part, it returns an object whose MouseClickLocation keeps its
            /// default value. Parts after the second are ignored.
            /// </summary>
            public static SiteCommandParameters Parse(string value)
            {
                if (value != null)
                    try
                    {
                        var obj = new SiteCommandParameters();
                        var values = value.Split(';');
                        if (values.Length >= 2)
                        {
                            if (!string.IsNullOrEmpty(values[0]) && !string.IsNullOrEmpty(values[1]))
                            {
                                obj.MouseClickLocation =
                                    new PointD(float.Parse(values[0]),
                                    float.Parse(values[1]));
                            }
                        }
                        return obj;
                    }
                    catch (FormatException)
                    {
                        return null;
                    }
                else
                    return null;
            }
        }
    }
}
