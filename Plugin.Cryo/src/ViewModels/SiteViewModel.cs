/*
 * Backs one site annotation in a cryo workflow, linking a site's stored parameters and timeline to
 * stage moves on a connected microscope. The constructor subscribes to lock, connection,
 * parameter, timeline and project-settings events, and each of these leads back to UpdateState or
 * UpdateTimeline. UpdateState recomputes every Visible/Enabled flag, and UpdateTimeline rebuilds
 * the bound timeline list from the model collection on the dispatcher. Stage moves run on
 * thread-pool threads, while "set from tool" actions read the current stage into the parameters
 * and append a timeline note. OnDispose detaches the same handlers the constructor attaches.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Maps;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.Manager;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

#endregion /Using Directives

namespace Plugin.Cryo.ViewModels
{
  public class SiteViewModel : AnnotationViewModel
  {
    #region Variables

    private readonly IAnnotationLayer annotationLayer;
    private readonly SiteParameters cryoParameters;
    private readonly ISemManager semManager;
    private readonly IApplicationService applicationService;
    private readonly IDialogService dlgService;
    private readonly ISystemLockService systemLockService;
    private readonly IDataStorageService dataStorageService;
    private readonly IDispatcherService dispatcherService;
    private readonly IPluginDescriptor pluginDescriptor;
    private readonly CryoSettings cryoSettings;
    private readonly CryoProjectSettingsHolder cryoProjectSettingsHolder;

    private bool eucentricPositionVisible = true;
    private bool lamellaPositionVisible = true;
    private bool driveToMappingVisible;
    private bool driveToMappingEnabled;
    private bool setStageAsMappingVisible;
    private bool setStageAsMappingEnabled;
    private bool editingEnabled;
    private bool calculateEucentricRunning;
    private bool calculateEucentricEnabled;
    private bool setStageAsEucentricEnabled;
    private bool driveToEucentricVisible;
    private bool driveToEucentricEnabled;
    private bool driveToLamellaVisible;
    private bool driveToLamellaEnabled;
    private bool setStageAsLamellaEnabled;
    private bool statusChangesVisible = true;
    private bool setSuccessEnabled;
    private bool setSuccessVisible = true;
    private bool setFailedEnabled;
    private bool setFailedVisible = true;
    private bool resetStatusEnabled;
    private bool resetStatusVisible;
    /// <summary>
    /// View-side mirror of cryoParameters.TimelineItems, newest first; it is cleared and rebuilt as
    /// a whole on every model change, never patched item by item.
    /// </summary>
    private readonly ObservableCollection<SiteTimelineItemViewModel> timelineItems = new ObservableCollection<SiteTimelineItemViewModel>();
    private SiteTimelineItemViewModel selectedTimelineItem;
    private bool addNoteEnabled;
    private bool addFileEnabled;

    #endregion Variables

    #region Constructors

    /// <summary>
    /// semManager may be null, as in an offline session, so every use of it in the state logic is
    /// guarded by a null check first.
    /// </summary>
    public SiteViewModel(IAnnotationLayer annotationLayer, SiteParameters cryoParameters, CryoProjectSettingsHolder cryoProjectSettingsHolder, CryoSettings cryoSettings, ISemManager semManager, IApplicationService applicationService, ISystemLockService systemLockService, IDataStorageService dataStorageService, IDispatcherService dispatcherService, IServiceLocator serviceFactory, IPluginDescriptor pluginDescriptor)
      : base(serviceFactory, semManager)
    {
      this.annotationLayer = annotationLayer;
      this.cryoParameters = cryoParameters;
      this.cryoSettings = cryoSettings;
      this.cryoProjectSettingsHolder = cryoProjectSettingsHolder;
      this.semManager = semManager;
      this.applicationService = applicationService;
      this.systemLockService = systemLockService;
      this.dataStorageService = dataStorageService;
      this.dispatcherService = dispatcherService;
      this.pluginDescriptor = pluginDescriptor;
      this.dlgService = serviceFactory.GetService<IDialogService>();
      // Each handler attached here is detached again in OnDispose; a subscription added here
      // without a matching removal there would keep this view model alive through the services.
      this.systemLockService.IsLockedChanged += SystemLockService_IsLockedChanged;

      if (this.semManager != null)
      {
        this.semManager.IsConnectedChanged += XtMicroscopeManager_IsConnectedChanged;
      }

      this.cryoParameters.TimelineItems.CollectionChanged += TimelineItems_CollectionChanged;
      this.cryoParameters.PropertyChanged += CryoParameters_PropertyChanged;

      this.cryoProjectSettingsHolder.ProjectSettingsChanged += CryoProjectSettingsHolder_ProjectSettingsChanged;

      // Ties this view model to its annotation layer, and MappingPosition reads and writes that
      // layer's Origin directly.
      this.CurrentLayer = annotationLayer;

      AddNoteCommand = new MapsCommand((_) => AddNote());
      AddFileCommand = new MapsCommand((_) => AddFile());
      DriveToMappingCommand = new MapsCommand((_) => DriveToMapping());
      SetStageAsMappingCommand = new MapsCommand((_) => SetStageAsMapping());
      CalculateEucentricCommand = new MapsCommand((_) => CalculateEucentric());
      SetStageAsEucentricCommand = new MapsCommand((_) => SetStageAsEucentric());
      DriveToEucentricCommand = new MapsCommand((_) => DriveToEucentric());
      DriveToLamellaCommand = new MapsCommand((_) => DriveToLamella());
      SetStageAsLamellaCommand = new MapsCommand((_) => SetStageAsLamella());
      // Success, Failed and Reset all go through SetLamellaStatus, so reset means returning to
      // Milling and not to Ready.
      SetSuccessCommand = new MapsCommand((_) => SetLamellaStatus(ELamellaStatus.Succeeded));
      SetFailedCommand = new MapsCommand((_) => SetLamellaStatus(ELamellaStatus.Failed));
      ResetStatusCommand = new MapsCommand((_) => SetLamellaStatus(ELamellaStatus.Milling));

      // UpdateTimeline only queues its work on the dispatcher, while UpdateState runs at once, so
      // the flags are valid as soon as the constructor returns but the timeline list may still be
      // empty.
      UpdateTimeline();
      UpdateState();
    }

    #endregion /Constructors

    #region Methods

    /// <summary>
    /// Tears down in the reverse shape of the constructor: event handlers first, then each timeline
    /// item view model is unhooked and disposed before the list is cleared.
    /// </summary>
    protected override void OnDispose(bool disposing)
    {
      if (disposing)
      {
        systemLockService.IsLockedChanged -= SystemLockService_IsLockedChanged;
        if (semManager != null)
        {
          semManager.IsConnectedChanged -= XtMicroscopeManager_IsConnectedChanged;
        }
        cryoParameters.TimelineItems.CollectionChanged -= TimelineItems_CollectionChanged;
        cryoParameters.PropertyChanged -= CryoParameters_PropertyChanged;
        cryoProjectSettingsHolder.ProjectSettingsChanged -= CryoProjectSettingsHolder_ProjectSettingsChanged;

        foreach (var item in timelineItems)
        {
          item.Delete -= timelineItem_Delete;
          item.Dispose();
        }
        timelineItems.Clear();
      }

      base.OnDispose(disposing);
    }


    /// <summary>
    /// These handlers only forward to UpdateState or UpdateTimeline; every flag is recomputed from
    /// scratch, so the event payload is not needed.
    /// </summary>
    private void CryoProjectSettingsHolder_ProjectSettingsChanged(object sender, EventArgs e)
    {
      UpdateState();
    }
    private void CryoParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      UpdateState();
    }
    private void TimelineItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      UpdateTimeline();
    }
    /// <summary>
    /// Raised by a timeline item view model; the user confirms first, then the model entry is
    /// removed, and for file entries the stored file is deleted as well.
    /// </summary>
    private void timelineItem_Delete(object sender, EventArgs e)
    {
      SiteTimelineItemViewModel siteTimelineItem = sender as SiteTimelineItemViewModel;
      if (dlgService.ShowMessage("Question", "Do you want to remove selected timeline item?", MessageDialog.ButtonPreset.YesNo, MessageDialog.DialogIcon.Question) == MessageDialog.Result.Yes)
      {
        // Removing from the model raises CollectionChanged, which queues a rebuild through
        // TimelineItems_CollectionChanged in addition to the explicit call below.
        cryoParameters.TimelineItems.Remove(siteTimelineItem.Item);
        if(siteTimelineItem is SiteTimelineFileViewModel)
        {
          var timelineFile = (SiteTimelineFileViewModel)siteTimelineItem;
          // Uses the layer Guid and the item's project-relative path, the same pair that
          // AddImageToTimelineHelper stored it under; a false result only triggers a warning and
          // the timeline entry stays removed.
          var result = dataStorageService.DeleteFileFromLayer(annotationLayer.Guid, timelineFile.PathInProject);
          if (!result)
          {
            dlgService.ShowMessage("Warning", "Could not delete the attached file.", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Information);
          }
        }
        UpdateTimeline();
      }
    }
    private void XtMicroscopeManager_IsConnectedChanged(object sender, EventArgs e)
    {
      UpdateState();
    }
    private void SystemLockService_IsLockedChanged(object sender, EventArgs e)
    {
      UpdateState();
    }

    /// <summary>
    /// Rebuilds the whole view list on the dispatcher thread, because CollectionChanged can be
    /// raised from worker threads, such as after a stage action.
    /// </summary>
    private void UpdateTimeline()
    {
      dispatcherService.BeginInvoke(new Action(() =>
      {
        // Old item view models are unhooked and disposed before the clear, so no stale Delete
        // handler stays attached.
        foreach (var item in timelineItems)
        {
          item.Delete -= timelineItem_Delete;
          item.Dispose();
        }
        timelineItems.Clear();
        // Walks the model collection backwards so the last-added entry shows first: model items
        // [A, B, C] become view items [C, B, A].
        for (var n = cryoParameters.TimelineItems.Count - 1; n >= 0; n--)
        {
          var viewModel = SiteTimelineItemViewModel.Create(cryoParameters.TimelineItems[n], applicationService.CurrentProject, dlgService);
          viewModel.Delete += timelineItem_Delete;
          timelineItems.Add(viewModel);
        }
      }));
    }

    /// <summary>
    /// Derives every Visible/Enabled flag from the cryo settings, semManager presence and
    /// connection, the system lock, the lamella status, the project lock and the offline-viewer
    /// state; each setter raises PropertyChanged only on a real change.
    /// </summary>
    private void UpdateState()
    {
      DriveToMappingVisible = true;
      // The && chain short-circuits, so semManager.IsConnected is read only after the null check
      // has passed.
      DriveToMappingEnabled = cryoSettings.Enabled && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      SetStageAsMappingVisible = true;
      SetStageAsMappingEnabled = cryoSettings.Enabled && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      // Drive-to buttons for eucentric and lamella appear only when a position is stored, and they
      // are enabled only when they are visible.
      DriveToEucentricVisible = EucentricPositionSet;
      DriveToEucentricEnabled = cryoSettings.Enabled && DriveToEucentricVisible && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      SetStageAsEucentricEnabled = cryoSettings.Enabled && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      // Unlike the other stage actions, this one does not check systemLockService.IsLocked.
      CalculateEucentricEnabled = cryoSettings.Enabled && semManager != null && semManager.IsConnected;

      DriveToLamellaVisible = LamellaPositionSet;
      DriveToLamellaEnabled = cryoSettings.Enabled && DriveToLamellaVisible && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      SetStageAsLamellaEnabled = cryoSettings.Enabled && semManager != null && !systemLockService.IsLocked && semManager.IsConnected;

      AddNoteEnabled = cryoSettings.Enabled;
      AddFileEnabled = cryoSettings.Enabled;

      // Status buttons ignore the microscope connection and the system lock; they are blocked only
      // in the offline viewer or when cryo is disabled.
      SetSuccessEnabled = cryoSettings.Enabled && !applicationService.IsOfflineViewer;
      SetFailedEnabled = cryoSettings.Enabled && !applicationService.IsOfflineViewer;
      ResetStatusEnabled = cryoSettings.Enabled && !applicationService.IsOfflineViewer;

      // Editing is allowed only while the lamella is Ready or Milling and the project settings are
      // not locked.
      EditingEnabled = 
        (cryoParameters.LamellaStatus == ELamellaStatus.Ready || 
        cryoParameters.LamellaStatus == ELamellaStatus.Milling) &&
        !cryoProjectSettingsHolder.ProjectSettings.IsLocked;

      // Success/Failed show for Ready, Milled and Milling, and Reset shows for Failed and
      // Succeeded, so for any one of these five statuses exactly one of the two groups is shown.
      SetSuccessVisible = cryoParameters.LamellaStatus == ELamellaStatus.Ready ||
        cryoParameters.LamellaStatus == ELamellaStatus.Milled ||
        cryoParameters.LamellaStatus == ELamellaStatus.Milling;

      SetFailedVisible = cryoParameters.LamellaStatus == ELamellaStatus.Ready ||
        cryoParameters.LamellaStatus == ELamellaStatus.Milled ||
        cryoParameters.LamellaStatus == ELamellaStatus.Milling;

      ResetStatusVisible = cryoParameters.LamellaStatus == ELamellaStatus.Failed ||
        cryoParameters.LamellaStatus == ELamellaStatus.Succeeded;

      // These computed properties have no setters of their own, so a refresh is raised here
      // whenever anything might have changed them.
      OnPropertyChanged(nameof(MillingAngleInfo));
      OnPropertyChanged(nameof(LamellaThickness));
      OnPropertyChanged(nameof(LamellaThicknessVisible));
      OnPropertyChanged(nameof(LamellaRating));
      OnPropertyChanged(nameof(LamellaRatingVisible));
    }

    #endregion /Methods

    #region Properties

    /// <summary>
    /// Stored on the annotation layer's Origin and not in cryoParameters, unlike the eucentric and
    /// lamella positions.
    /// </summary>
    public Position MappingPosition
    {
      get => annotationLayer.Origin;
      private set
      {
        if(annotationLayer.Origin != value)
        {
          annotationLayer.Origin = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// This and the other flag properties share one pattern: store the value and raise
    /// PropertyChanged only when it differs, so repeated UpdateState calls do not flood bindings.
    /// </summary>
    public bool DriveToMappingVisible
    {
      get => driveToMappingVisible;
      private set
      {
        if (driveToMappingVisible != value)
        {
          driveToMappingVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool DriveToMappingEnabled
    {
      get => driveToMappingEnabled;
      private set
      {
        if (driveToMappingEnabled != value)
        {
          driveToMappingEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand DriveToMappingCommand { get; }
    /// <summary>
    /// Runs the move on a thread-pool thread so the UI stays responsive; errors are logged and
    /// reported from that worker thread.
    /// </summary>
    private void DriveToMapping()
    {
      ThreadPool.QueueUserWorkItem(_ =>
      {
        try
        {
          // Moves in stage coordinates, the same frame SetStageAsMapping reads from
          // CurrentStagePosition.
          semManager.MoveTo(this, annotationLayer.Origin);
          // The electron-beam WD is restored only if one was recorded; Length.Empty means the
          // current WD is kept.
          if (cryoParameters.MappingWD != Length.Empty)
          {
            semManager.Stage.SetWD(SemBeamType.Electron, cryoParameters.MappingWD);
          }
        }
        catch (Exception ex)
        {
          // Converts the position to mechanical coordinates for the message; if that call throws,
          // the stage position is shown instead.
          Position pos = annotationLayer.Origin;
          try
          {
            pos = semManager.Stage.StageToMechanical(annotationLayer.Origin);
          }
          catch (Exception)
          {
          }
          // pos is either the mechanical conversion or, if that failed, the raw stage Origin.
          Log.Error(this, $"Cannot move stage to {pos}", ex, "DriveToMapping");
          dlgService.ShowMessage("Error", $"Cannot move stage to {pos}", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
        }
      });
    }

    public bool SetStageAsMappingVisible
    {
      get => setStageAsMappingVisible;
      private set
      {
        if (setStageAsMappingVisible != value)
        {
          setStageAsMappingVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool SetStageAsMappingEnabled
    {
      get => setStageAsMappingEnabled;
      private set
      {
        if (setStageAsMappingEnabled != value)
        {
          setStageAsMappingEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand SetStageAsMappingCommand { get; }
    /// <summary>
    /// Takes X, Y, Z and R from the live stage but keeps the layer's existing AT value, so the
    /// stored tilt is not overwritten.
    /// </summary>
    private void SetStageAsMapping()
    {
      var stagePos = semManager.CurrentStagePosition;
      MappingPosition = new Position(stagePos.X, stagePos.Y, stagePos.Z, stagePos.R, MappingPosition.AT);
      // Records the current electron-beam WD so DriveToMapping can restore it.
      cryoParameters.MappingWD = semManager.Stage.GetWD(SemBeamType.Electron);
      // The note goes into the model timeline, which raises CollectionChanged and so rebuilds the
      // visible list.
      AddNote("Mapping position has been updated from tool.");
    }

    public bool EditingEnabled
    {
      get => editingEnabled;
      private set
      {
        if (editingEnabled != value)
        {
          editingEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public bool EucentricPositionVisible
    {
      get => eucentricPositionVisible;
      set
      {
        if (eucentricPositionVisible != value)
        {
          eucentricPositionVisible = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Writes through to cryoParameters and refreshes both derived flags plus all button states,
    /// since DriveToEucentricVisible depends on EucentricPositionSet.
    /// </summary>
    public Position EucentricPosition
    {
      get => cryoParameters.EucentricPosition;
      set
      {
        if (cryoParameters.EucentricPosition != value)
        {
          cryoParameters.EucentricPosition = value;
          OnPropertyChanged();
          OnPropertyChanged(nameof(EucentricPositionSet));
          OnPropertyChanged(nameof(EucentricPositionFinal));
          UpdateState();
        }
      }
    }

    /// <summary>
    /// True when any of X, Y, Z or R is present; AT is not considered, since eucentric positions
    /// are stored without it.
    /// </summary>
    public bool EucentricPositionSet
    {
      get => cryoParameters.EucentricPosition.X != null ||
        cryoParameters.EucentricPosition.Y != null ||
        cryoParameters.EucentricPosition.Z != null ||
        cryoParameters.EucentricPosition.R != null;
    }

    /// <summary>
    /// False while a calculation is running, even if a position is already stored.
    /// </summary>
    public bool EucentricPositionFinal
    {
      get => EucentricPositionSet && !CalculateEucentricRunning;
    }

    public bool CalculateEucentricRunning
    {
      get => calculateEucentricRunning;
      private set
      {
        if (calculateEucentricRunning != value)
        {
          calculateEucentricRunning = value;
          OnPropertyChanged();
          // EucentricPositionFinal depends on this flag, so it is refreshed together with it.
          OnPropertyChanged(nameof(EucentricPositionFinal));
        }
      }
    }

    public bool CalculateEucentricEnabled
    {
      get => calculateEucentricEnabled;
      private set
      {
        if (calculateEucentricEnabled != value)
        {
          calculateEucentricEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand CalculateEucentricCommand { get; }
    /// <summary>
    /// Flow: drive to the known eucentric or mapping position, let the user center the feature, run
    /// the eucentric dialog, then store the new position and a WD adjusted by the change in Z.
    /// </summary>
    private void CalculateEucentric()
    {
      Position curStagePos;
      Length curWD;
      // A stored eucentric position is refined from itself; otherwise the mapping position is the
      // starting point. curStagePos is in stage coordinates in both branches, because the stored
      // eucentric value is converted from mechanical.
      if (EucentricPositionSet)
      {
        curStagePos = semManager.Stage.MechanicalToStage(EucentricPosition);
        curWD = cryoParameters.EucentricWD;
        // With no recorded eucentric WD, the stage's nominal eucentric WD is used as the base.
        if (curWD == Length.Empty)
        {
          curWD = semManager.Stage.EucentricWD;
        }

        // The drive is queued on a worker thread and returns at once, so the dialog below can
        // appear while the stage is still moving.
        DriveToEucentric();
      }
      else
      {
        curStagePos = MappingPosition;
        curWD =  cryoParameters.MappingWD;

        DriveToMapping();
      }

      const string textInfo = "Please center your feature under electron beam. Adjust focus if needed. Press OK when done to proceed.";

      if (dlgService.ShowMessage("Initial feature centering", textInfo, MessageDialog.ButtonPreset.OKCancel, MessageDialog.DialogIcon.Warning)
          == MessageDialog.Result.Cancel)
      {
        // Cancel exits before CalculateEucentricRunning is set, so nothing is changed.
        return;
      }

      try
      {
        CalculateEucentricRunning = true;

        // The mapping branch may carry an empty WD; the live electron-beam WD is then used as the
        // base.
        if (curWD == Length.Empty)
        {
          curWD = semManager.Stage.GetWD(SemBeamType.Electron);
        }

        // The dialog is modal; the first argument is true when no eucentric position existed
        // before.
        var vm = new FindEucentricPosViewModel(!EucentricPositionSet, semManager, dlgService, systemLockService);
        dlgService.ShowCustomContentDialog("Eucentric Position", vm, showApplyButton: true);

        // Nothing is stored unless the dialog reports a found position.
        if (vm.EucentricPositionSet)
        {
          // Checked before the assignment below, so the note reflects whether a position existed
          // before this run.
          if (EucentricPositionSet)
          {
            AddNote("Eucentric position has been refined.");
          }
          else
          {
            AddNote("Eucentric position has been calculated.");
          }

          // Stored without AT, which keeps the mechanical-position convention used by
          // SetStageAsEucentric.
          EucentricPosition = new Position(vm.EucentricPosition.X, vm.EucentricPosition.Y, vm.EucentricPosition.Z, vm.EucentricPosition.R);

          var newStagePos = semManager.Stage.MechanicalToStage(EucentricPosition);
          // Keeps focus on the same point after the Z change: with curWD 7 mm, old Z 10 mm and new
          // Z 10.2 mm, newWD = 7 + 10 - 10.2 = 6.8 mm. A missing old Z is replaced by
          // Length.Empty.
          var newWD = curWD + (curStagePos.Z ?? Length.Empty) - newStagePos.Z.Value;

          // Limit correction range (in case something went badly wrong with wafer bevel etc.
          if (newWD < semManager.Stage.EucentricWD - Length.FromMicrometers(1000))
          {
            newWD = semManager.Stage.EucentricWD - Length.FromMicrometers(1000);
          }
          else if (newWD > semManager.Stage.EucentricWD + Length.FromMicrometers(1000))
          {
            newWD = semManager.Stage.EucentricWD + Length.FromMicrometers(1000);
          }

          // The value stored here is already clamped to within 1000 µm of the stage's nominal
          // eucentric WD: with a nominal 4 mm, 6.8 mm becomes 5 mm and 2.5 mm becomes 3 mm.
          cryoParameters.EucentricWD = newWD;
        }
      }
      finally
      {
        // Runs even if the dialog or a conversion throws, so EucentricPositionFinal cannot stay
        // false.
        CalculateEucentricRunning = false;
      }
    }

    public bool SetStageAsEucentricEnabled
    {
      get => setStageAsEucentricEnabled;
      private set
      {
        if (setStageAsEucentricEnabled != value)
        {
          setStageAsEucentricEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand SetStageAsEucentricCommand { get; }
    /// <summary>
    /// The note is chosen before the assignment, so it tells "updated" from "set" by the prior
    /// state.
    /// </summary>
    private void SetStageAsEucentric()
    {
      if (EucentricPositionSet)
      {
        AddNote("Eucentric position has been updated from tool.");
      }
      else
      {
        AddNote("Eucentric position has been set from tool.");
      }

      // Reads the mechanical position and drops AT, matching how EucentricPositionSet and
      // DriveToEucentric treat the stored value.
      var stagePos = semManager.Stage.CurrentMechanicalPosition;
      EucentricPosition = new Position(stagePos.X, stagePos.Y, stagePos.Z, stagePos.R);
      cryoParameters.EucentricWD = semManager.Stage.GetWD(SemBeamType.Electron);
    }

    public bool DriveToEucentricVisible
    {
      get => driveToEucentricVisible;
      private set
      {
        if (driveToEucentricVisible != value)
        {
          driveToEucentricVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool DriveToEucentricEnabled
    {
      get => driveToEucentricEnabled;
      private set
      {
        if (driveToEucentricEnabled != value)
        {
          driveToEucentricEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand DriveToEucentricCommand { get; }
    /// <summary>
    /// Skipped silently when no eucentric position is stored; otherwise it moves on a worker thread
    /// and reports failures in a dialog.
    /// </summary>
    private void DriveToEucentric()
    {
      if(!cryoParameters.EucentricPosition.IsEmpty)
      {
        ThreadPool.QueueUserWorkItem(_ =>
        {
          // Assigned first so the error message still has a position if building the combined one
          // throws.
          var eucentricStagePos = cryoParameters.EucentricPosition;
          try
          {
            // Combines the stored X, Y, Z and R with the stage's current AT, so driving here never
            // changes the tilt.
            eucentricStagePos = new Position(
              cryoParameters.EucentricPosition.X,
              cryoParameters.EucentricPosition.Y,
              cryoParameters.EucentricPosition.Z,
              cryoParameters.EucentricPosition.R,
              semManager.Stage.CurrentMechanicalPosition.AT);
            semManager.Stage.MoveToMechanical(this, eucentricStagePos);
            // The recorded electron-beam WD is restored only if one exists.
            if (cryoParameters.EucentricWD != Length.Empty)
            {
              semManager.Stage.SetWD(SemBeamType.Electron, cryoParameters.EucentricWD);
            }
          }
          catch (Exception ex)
          {
            Log.Error(this, $"Cannot move stage to {eucentricStagePos}", ex, "DriveToEucentric");
            dlgService.ShowMessage("Error", $"Cannot move stage to {eucentricStagePos}", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
          }
        });
      }
    }

    public bool LamellaPositionVisible
    {
      get => lamellaPositionVisible;
      set
      {
        if (lamellaPositionVisible != value)
        {
          lamellaPositionVisible = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Changing it refreshes the dependent flags and calls UpdateState, which also re-raises
    /// MillingAngleInfo.
    /// </summary>
    public Position LamellaPosition
    {
      get => cryoParameters.LamellaPosition;
      private set
      {
        if (cryoParameters.LamellaPosition != value)
        {
          cryoParameters.LamellaPosition = value;
          OnPropertyChanged();
          OnPropertyChanged(nameof(LamellaPositionSet));
          OnPropertyChanged(nameof(MillingAngleIsSet));
          UpdateState();
        }
      }
    }

    /// <summary>
    /// Unlike EucentricPositionSet, this relies on Position.IsEmpty and not on per-axis checks.
    /// </summary>
    public bool LamellaPositionSet
    {
      get => LamellaPosition.IsEmpty == false;
    }

    public bool MillingAngleIsSet
    {
      // With no lamella position, the angle counts as set only when a stored MillingAngle exists.
      // With a lamella position, it is always treated as set, even when AT is null.
      get => LamellaPosition.IsEmpty ? cryoParameters.MillingAngle != null : true;
    }

    /// <summary>
    /// Prefers a value derived from the lamella AT; it falls back to the stored MillingAngle, then
    /// to "Not Set".
    /// </summary>
    public string MillingAngleInfo
    {
      get
      {
        if(LamellaPositionSet)
        {
          if(LamellaPosition.AT != null)
          {
            // Uses the live sample-plane tilt when a connected stage has one; otherwise the
            // project setting is used.
            double currSampleTilt = semManager != null && semManager.Stage.IsSamplePlaneSet ?
              semManager.Stage.SamplePlaneTilt.Degrees :
              cryoProjectSettingsHolder.SampleTilt.Degrees;
            // Example: AT 10°, current sample tilt 20° gives 10 + 38 - 20 = 28, shown as "28.0°".
            return (LamellaPosition.AT.Value.Degrees + 38 - currSampleTilt).ToString("F1") + "°";
          }
        }
        // Also reached when a lamella position exists but its AT is null.
        if(cryoParameters.MillingAngle != null)
        {
          return cryoParameters.MillingAngle.Value.Degrees.ToString("F1") + "°";
        }
        return "Not Set";
      }
    }

    public bool DriveToLamellaVisible
    {
      get => driveToLamellaVisible;
      private set
      {
        if (driveToLamellaVisible != value)
        {
          driveToLamellaVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool DriveToLamellaEnabled
    {
      get => driveToLamellaEnabled;
      private set
      {
        if (driveToLamellaEnabled != value)
        {
          driveToLamellaEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand DriveToLamellaCommand { get; }
    /// <summary>
    /// Unlike DriveToEucentric, this applies the full stored position including AT, and it has no
    /// empty-position guard of its own; the button is enabled only when LamellaPositionSet.
    /// </summary>
    private void DriveToLamella()
    {
      ThreadPool.QueueUserWorkItem(_ =>
      {
        try
        {
          semManager.Stage.MoveToMechanical(this, cryoParameters.LamellaPosition);
          if (cryoParameters.LamellaWD != Length.Empty)
          {
            // The lamella WD belongs to the ion beam, whereas mapping and eucentric use the
            // electron beam.
            semManager.Stage.SetWD(SemBeamType.Ion, cryoParameters.LamellaWD);
          }
        }
        catch (Exception ex)
        {
          var pos = cryoParameters.LamellaPosition;
          Log.Error(this, $"Cannot move stage to {pos}", ex, "DriveToLamella");
          dlgService.ShowMessage("Error", $"Cannot move stage to {pos}", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
        }
      });
    }

    public bool SetStageAsLamellaEnabled
    {
      get => setStageAsLamellaEnabled;
      private set
      {
        if (setStageAsLamellaEnabled != value)
        {
          setStageAsLamellaEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand SetStageAsLamellaCommand { get; }
    /// <summary>
    /// The note reads "milling angle" because the stored AT is what MillingAngleInfo derives from.
    /// </summary>
    private void SetStageAsLamella()
    {
      if (LamellaPositionSet)
      {
        AddNote("Lamella milling angle has been updated from tool.");
      }
      else
      {
        AddNote("Lamella milling angle has been set from tool.");
      }

      var stagePos = semManager.Stage.CurrentMechanicalPosition;
      // AT is kept here, unlike in SetStageAsEucentric, so the lamella tilt is recorded.
      LamellaPosition = new Position(stagePos.X, stagePos.Y, stagePos.Z, stagePos.R, stagePos.AT);
      cryoParameters.LamellaWD = semManager.Stage.GetWD(SemBeamType.Ion);
    }

    /// <summary>
    /// Returns Length.Empty when no thickness is stored; LamellaThicknessVisible tells the view
    /// whether to show it.
    /// </summary>
    public Length LamellaThickness
    {
      get => cryoParameters.LamellaThickness ?? Length.Empty;
    }

    public bool LamellaThicknessVisible
    {
      get => cryoParameters.LamellaThickness != null;
    }

    /// <summary>
    /// -1 marks a missing rating; LamellaRatingVisible carries the same information as a flag.
    /// </summary>
    public int LamellaRating
    {
      get => cryoParameters.LamellaRating ?? -1;
    }

    public bool LamellaRatingVisible
    {
      get => cryoParameters.LamellaRating != null;
    }

    public bool StatusChangesVisible
    {
      get => statusChangesVisible;
      set
      {
        if (statusChangesVisible != value)
        {
          statusChangesVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool SetSuccessEnabled
    {
      get => setSuccessEnabled;
      private set
      {
        if (setSuccessEnabled != value)
        {
          setSuccessEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public bool SetSuccessVisible
    {
      get => setSuccessVisible;
      set
      {
        if (setSuccessVisible != value)
        {
          setSuccessVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand SetSuccessCommand { get; }

    public bool SetFailedEnabled
    {
      private get => setFailedEnabled;
      set
      {
        if (setFailedEnabled != value)
        {
          setFailedEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public bool SetFailedVisible
    {
      get => setFailedVisible;
      set
      {
        if (setFailedVisible != value)
        {
          setFailedVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand SetFailedCommand { get; }

    public bool ResetStatusEnabled
    {
      get => resetStatusEnabled;
      private set
      {
        if (resetStatusEnabled != value)
        {
          resetStatusEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public bool ResetStatusVisible
    {
      get => resetStatusVisible;
      set
      {
        if (resetStatusVisible != value)
        {
          resetStatusVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand ResetStatusCommand { get; }
    /// <summary>
    /// Setting the current status again does nothing and adds no note.
    /// </summary>
    private void SetLamellaStatus(ELamellaStatus status)
    {
      if (cryoParameters.LamellaStatus != status)
      {
        cryoParameters.LamellaStatus = status;

        // The appended note raises CollectionChanged on the model, so the visible timeline is
        // rebuilt.
        cryoParameters.TimelineItems.Add(new SiteTimelineNote(DateTime.Now, $"Status changed to '{status}'"));
      }
    }

    /// <summary>
    /// The instance never changes; only its contents are replaced by UpdateTimeline.
    /// </summary>
    public ObservableCollection<SiteTimelineItemViewModel> TimelineItems
    {
      get => timelineItems;
    }

    public SiteTimelineItemViewModel SelectedTimelineItem
    {
      get => selectedTimelineItem;
      set
      {
        if (selectedTimelineItem != value)
        {
          selectedTimelineItem = value;
          OnPropertyChanged();
        }
      }
    }

    public bool AddNoteEnabled
    {
      get => addNoteEnabled;
      private set
      {
        if (addNoteEnabled != value)
        {
          addNoteEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand AddNoteCommand { get; }

    public bool AddFileEnabled
    {
      get => addFileEnabled;
      private set
      {
        if (addFileEnabled != value)
        {
          addFileEnabled = value;
          OnPropertyChanged();
        }
      }
    }

    public IMapsCommand AddFileCommand { get; }

    /// <summary>
    /// Only an OK result adds the note; any other result is ignored.
    /// </summary>
    private void AddNote()
    {
      var res = dlgService.PromptForString("Note", "Type your note:", "", false, 300d, 100d, true);
      if(res.Result == MessageDialog.Result.OK)
      {
        AddNote(res.Value);
      }
    }
    /// <summary>
    /// Every timeline note, whether typed or generated by an action, goes through this one overload
    /// and is stamped with local time.
    /// </summary>
    private void AddNote(string note)
    {
      cryoParameters.TimelineItems.Add(new SiteTimelineNote(DateTime.Now, note));
    }
    /// <summary>
    /// Any exception from the prompt, the metadata check or storing the file is logged and shown;
    /// nothing is added to the timeline then.
    /// </summary>
    private void AddFile()
    {
      try
      {
        var res = dlgService.PromptForOpenFile("Select file to attach", "", "", "All Files (*.*)|*.*", "");
        if (res.Result == MessageDialog.Result.OK)
        {
          // A file already recorded for this layer needs a Yes before it is stored again.
          if (dataStorageService.FileExistsInMetadata(res.SelectedFilename, annotationLayer.Guid))
          {
            var result = dlgService.ShowMessage("Cryo.TimeLineImageDialog.Title",
              MessageDialog.ButtonPreset.YesNo, MessageDialog.DialogIcon.Information, "Cryo.TimeLineImageDialog.message");
            if (result == MessageDialog.Result.Yes)
            {
              AddImageToTimelineHelper(res);
            }
            // Returns here so a No answer does not fall through to the unconditional store below.
            return;
          }

          AddImageToTimelineHelper(res);
        }
      }
      catch(Exception ex)
      {
        const string failureMsg = "Couldnt open desired file";
        Log.Error(this, failureMsg, ex, "AddFile");
        dlgService.ShowUnexpectedError(failureMsg, ex, true);
      }
    }

    /// <summary>
    /// Copies the file into the layer's storage and adds a timeline entry pointing to its project
    /// path; timelineItem_Delete later uses that path to remove it.
    /// </summary>
    private void AddImageToTimelineHelper(FilePromptResults res)
    {
      //add image to the data store and add it to the timeline items
      var filePathResult = dataStorageService.StoreFileForLayer(res.SelectedFilename, this.annotationLayer.Guid,
        pluginDescriptor, false);
      // A null result means the file was not stored, and the timeline stays unchanged.
      if(filePathResult!=null)
      {
        cryoParameters.TimelineItems.Add(new SiteTimelineFile(DateTime.Now, filePathResult.PathInProject));
      }
    }
    #endregion Properties
  }
}
