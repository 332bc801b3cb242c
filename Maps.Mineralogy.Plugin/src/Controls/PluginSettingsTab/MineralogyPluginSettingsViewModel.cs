/*
 * Settings-tab view model that edits a working copy of the mineralogy plugin settings and writes
 * it back on Apply. The constructor copies each value from
 * IMineralogyPluginSettingsService.Settings through the property setters. Each setter that sees a
 * real change sets IsDirty, which fires AreSettingsChanged for the host. Apply copies the edited
 * values into the shared settings and reports whether a restart is needed, and ImportSettings
 * reloads most of them. Folder pickers check write access before accepting a path, job director
 * states decide whether export locations may change, and settings Changed events only re-raise
 * bound-property notifications.
 */
using Maps.Common.PerseusBase;
using Maps.Licensing.Interfaces;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Input;
using Maps.Common.Types;
using Maps.Mineralogy.Plugin.Plugin;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Controls.PluginSettingsTab;

public class MineralogyPluginSettingsViewModel : ViewModelBase, ISettings
{
	private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;

	private readonly IDialogService dialogService;

	private readonly IMineralogyTileSetExportService mineralogyTileSetExportService;

	private readonly ILicenseService licenseService;

	private readonly IAcquisitionJobDirector acquisitionJobDirector;

	private readonly IProcessingJobDirector processingJobDirector;

	/// <summary>
	/// The backing fields below hold edited, not yet applied values; the shared Settings object
	/// only changes in Apply.
	/// </summary>
	private BrukerScanAspectRatio selectedAspectRatio;

	private double defaultAdditiveOpacity;

	private bool pluginEnabled;

	private string mineralogyTileSetExportLocation;

	private string mineralogyExportStagingArea;

	private BrukerDetectorType selectedBrukerDetectorType;

	private int xRayBatchSize;

	private bool simulateResults;

	private bool simulateBruker;

	private bool simulateNanomin;

	private bool simulateBrukerEdsDwellTime;

	/// <summary>
	/// Set whenever an edit differs from the current value and cleared by Apply. Every assignment,
	/// including one to false, fires AreSettingsChanged.
	/// </summary>
	private bool isDirty;

	/// <summary>
	/// Decimal places compared when DefaultAdditiveOpacity is set.
	/// </summary>
	private const int FloatingPointComparisonTolerance = 2;

	public List<BrukerScanAspectRatio> AvailableAspectRatios { get; } = new List<BrukerScanAspectRatio>
	{
		BrukerScanAspectRatio.EightBySeven,
		BrukerScanAspectRatio.ThreeByTwo
	};

	/// <summary>
	/// Starts with two detector types. The constructor may append XFlash7Series, at most once,
	/// either from a config switch or from the saved setting.
	/// </summary>
	public List<BrukerDetectorType> AvailableBrukerDetectorTypes { get; } = new List<BrukerDetectorType>
	{
		BrukerDetectorType.XFlash5030,
		BrukerDetectorType.XFlash6Series
	};

	public BrukerScanAspectRatio SelectedAspectRatio
	{
		get
		{
			return selectedAspectRatio;
		}
		set
		{
			// Setters of this shape compare first, so assigning the same value again neither
			// notifies nor marks the settings dirty.
			if (selectedAspectRatio != value)
			{
				selectedAspectRatio = value;
				OnPropertyChanged("SelectedAspectRatio");
				IsDirty = true;
			}
		}
	}

	public double DefaultAdditiveOpacity
	{
		get
		{
			return defaultAdditiveOpacity;
		}
		set
		{
			// Values equal within FloatingPointComparisonTolerance decimal places count as
			// unchanged, so tiny floating-point differences leave IsDirty alone. This setter
			// raises no PropertyChanged itself; RefreshUI raises it for this property.
			if (!Maps.Common.Types.Decimal.DoubleEqualsWithPrecision(defaultAdditiveOpacity, value, FloatingPointComparisonTolerance))
			{
				defaultAdditiveOpacity = value;
				IsDirty = true;
			}
		}
	}

	/// <summary>
	/// Raised from the IsDirty setter on every assignment, so listeners see both edits and the
	/// reset done by Apply.
	/// </summary>
	public event EventHandler AreSettingsChanged;

	public bool PluginEnabled
	{
		get
		{
			return pluginEnabled;
		}
		set
		{
			if (pluginEnabled != value)
			{
				pluginEnabled = value;
				OnPropertyChanged("PluginEnabled");
				IsDirty = true;
			}
		}
	}

	public string MineralogyTileSetExportLocation
	{
		get
		{
			return mineralogyTileSetExportLocation;
		}
		set
		{
			if (mineralogyTileSetExportLocation != value)
			{
				mineralogyTileSetExportLocation = value;
				OnPropertyChanged("MineralogyTileSetExportLocation");
				// Validity depends on the location, so its notification is raised too, letting the
				// view re-run the write-access check.
				OnPropertyChanged("MineralogyExportLocationIsInValid");
				IsDirty = true;
			}
		}
	}

	/// <summary>
	/// Computed on every read by asking the export service about the current path; true means the
	/// path is rejected.
	/// </summary>
	public bool MineralogyExportLocationIsInValid => !mineralogyTileSetExportService.IsDirectoryValidExportLocation(MineralogyTileSetExportLocation);

	public ICommand SelectMineralogyTileSetExportLocationCommand { get; }

	public string MineralogyExportStagingArea
	{
		get
		{
			return mineralogyExportStagingArea;
		}
		set
		{
			if (mineralogyExportStagingArea != value)
			{
				mineralogyExportStagingArea = value;
				OnPropertyChanged("MineralogyExportStagingArea");
				OnPropertyChanged("MineralogyExportStagingLocationIsInValid");
				IsDirty = true;
			}
		}
	}

	public bool MineralogyExportStagingLocationIsInValid => !mineralogyTileSetExportService.IsDirectoryValidExportLocation(MineralogyExportStagingArea);

	public ICommand SelectMineralogyExportStagingAreaCommand { get; }

	/// <summary>
	/// True only while both the acquisition and the processing job director report Idle. It is
	/// re-notified whenever either director changes state.
	/// </summary>
	public bool CanChangeExportLocations => AllJobDirectorsAreIdle();

	public BrukerDetectorType SelectedBrukerDetectorType
	{
		get
		{
			return selectedBrukerDetectorType;
		}
		set
		{
			if (selectedBrukerDetectorType != value)
			{
				selectedBrukerDetectorType = value;
				OnPropertyChanged("SelectedBrukerDetectorType");
				// Changing the detector type also re-raises the export-location validity
				// notification, so the view checks that path again.
				OnPropertyChanged("MineralogyExportLocationIsInValid");
				IsDirty = true;
			}
		}
	}

	public int XRayBatchSize
	{
		get
		{
			return xRayBatchSize;
		}
		set
		{
			if (xRayBatchSize != value)
			{
				xRayBatchSize = value;
				OnPropertyChanged("XRayBatchSize");
				IsDirty = true;
			}
		}
	}

	/// <summary>
	/// Batch size and simulated-results controls are shown only when the license service reports an
	/// internal license.
	/// </summary>
	public bool XRayBatchSizeIsVisible => licenseService.IsInternal;

	public bool SimulateResults
	{
		get
		{
			return simulateResults;
		}
		set
		{
			if (simulateResults != value)
			{
				simulateResults = value;
				OnPropertyChanged("SimulateResults");
				IsDirty = true;
			}
		}
	}

	public bool SimulateResultsVisible => licenseService.IsInternal;

	public bool SimulateBruker
	{
		get
		{
			return simulateBruker;
		}
		set
		{
			if (simulateBruker != value)
			{
				simulateBruker = value;
				OnPropertyChanged("SimulateBruker");
				IsDirty = true;
			}
		}
	}

	public bool SimulateNanomin
	{
		get
		{
			return simulateNanomin;
		}
		set
		{
			if (simulateNanomin != value)
			{
				simulateNanomin = value;
				OnPropertyChanged("SimulateNanomin");
				IsDirty = true;
			}
		}
	}

	public bool SimulateBrukerEdsDwellTime
	{
		get
		{
			return simulateBrukerEdsDwellTime;
		}
		set
		{
			if (simulateBrukerEdsDwellTime != value)
			{
				simulateBrukerEdsDwellTime = value;
				OnPropertyChanged("SimulateBrukerEdsDwellTime");
				IsDirty = true;
			}
		}
	}

	public bool IsValid => true;

	public bool IsDirty
	{
		get
		{
			return isDirty;
		}
		private set
		{
			isDirty = value;
			this.AreSettingsChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public MineralogyPluginSettingsViewModel(IMineralogyPluginSettingsService mineralogyPluginSettingsService, IDialogService dialogService, IMineralogyTileSetExportService mineralogyTileSetExportService, ILicenseService licenseService, IAcquisitionJobDirector acquisitionJobDirector, IProcessingJobDirector processingJobDirector)
	{
		this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
		this.dialogService = dialogService;
		this.mineralogyTileSetExportService = mineralogyTileSetExportService;
		this.licenseService = licenseService;
		this.acquisitionJobDirector = acquisitionJobDirector;
		this.processingJobDirector = processingJobDirector;
		SelectMineralogyTileSetExportLocationCommand = new MapsCommand(delegate
		{
			SelectMineralogyTileSetExportLocation();
		}, "SelectMineralogyTileSetExportLocationCommand");
		SelectMineralogyExportStagingAreaCommand = new MapsCommand(delegate
		{
			SelectMineralogyTileSetExportStagingLocation();
		}, "SelectMineralogyExportStagingAreaCommand");
		// This must run before the check below. The check then adds XFlash7Series only if the
		// feature switch did not, so a saved XFlash7Series setting can still be shown and
		// selected.
		Temporary_EnableBruker7_BasedOnFeatureSwitch();
		if (!AvailableBrukerDetectorTypes.Contains(BrukerDetectorType.XFlash7Series) && mineralogyPluginSettingsService.Settings.BrukerDetectorType == BrukerDetectorType.XFlash7Series)
		{
			AvailableBrukerDetectorTypes.Add(BrukerDetectorType.XFlash7Series);
		}
		// Values are loaded through the property setters, so each one raises its PropertyChanged
		// notification as it is copied in.
		SelectedAspectRatio = mineralogyPluginSettingsService.Settings.BrukerScanAspectRatio;
		SelectedBrukerDetectorType = mineralogyPluginSettingsService.Settings.BrukerDetectorType;
		DefaultAdditiveOpacity = mineralogyPluginSettingsService.Settings.DefaultAdditiveOpacity;
		MineralogyTileSetExportLocation = mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation;
		MineralogyExportStagingArea = mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea;
		XRayBatchSize = mineralogyPluginSettingsService.Settings.XrayBatchSize;
		SimulateResults = mineralogyPluginSettingsService.Settings.UseSimulatedResults;
		SimulateBruker = mineralogyPluginSettingsService.Settings.SimulateBruker;
		SimulateNanomin = mineralogyPluginSettingsService.Settings.SimulateNanomin;
		PluginEnabled = mineralogyPluginSettingsService.Settings.PluginEnabled;
		SimulateBrukerEdsDwellTime = mineralogyPluginSettingsService.Settings.SimulateBrukerEdsDwellTime;
		mineralogyPluginSettingsService.Settings.Changed += RefreshUI;
		acquisitionJobDirector.StateChanged += SomeJobDirectorStateChanged;
		processingJobDirector.StateChanged += SomeJobDirectorStateChanged;
	}

	private void SomeJobDirectorStateChanged(object sender, EventArgs e)
	{
		OnPropertyChanged("CanChangeExportLocations");
	}

	private bool AllJobDirectorsAreIdle()
	{
		return acquisitionJobDirector.State == JobState.Idle && processingJobDirector.State == JobState.Idle;
	}

	/// <summary>
	/// Re-raises notifications for three bound properties so the view reads them again. The backing
	/// fields themselves are not reloaded from the settings service.
	/// </summary>
	private void RefreshUI(object sender, EventArgs e)
	{
		OnPropertyChanged("DefaultAdditiveOpacity");
		OnPropertyChanged("MineralogyTileSetExportLocation");
		OnPropertyChanged("MineralogyExportLocationIsInValid");
	}

	private void SelectMineralogyTileSetExportLocation()
	{
		string initialPath = "";
		// The picker opens at the saved, applied location, not at an edited but unapplied one. An
		// empty or null setting leaves the start path empty.
		if (!string.IsNullOrEmpty(mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation))
		{
			initialPath = mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation;
		}
		DirectoryPromptResults directoryPromptResults;
		// Loops until the user cancels or picks a writable folder; each rejected pick shows a
		// warning and reopens the picker.
		while (true)
		{
			directoryPromptResults = dialogService.PromptForDirectory(initialPath, "Mineralogy Tile Set Export Location", true, Environment.SpecialFolder.MyComputer);
			if (directoryPromptResults.Result != MessageDialog.Result.OK)
			{
				break;
			}
			string selectedPath = directoryPromptResults.SelectedPath;
			if (mineralogyTileSetExportService.IsDirectoryValidExportLocation(selectedPath))
			{
				// Assigning through the property marks the settings dirty and refreshes the
				// validity flag; nothing is saved until Apply.
				MineralogyTileSetExportLocation = selectedPath;
				break;
			}
			dialogService.ShowMessage("Invalid Export Location", "Maps does not have write access to the location " + selectedPath + ". Write permission are required to export a tile set. Please update permissions for this location or choose a different export location.", MessageDialog.ButtonPreset.None, MessageDialog.DialogIcon.Warning);
		}
	}

	private void SelectMineralogyTileSetExportStagingLocation()
	{
		string initialPath = "";
		if (!string.IsNullOrEmpty(mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea))
		{
			initialPath = mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea;
		}
		DirectoryPromptResults directoryPromptResults;
		while (true)
		{
			directoryPromptResults = dialogService.PromptForDirectory(initialPath, "Mineralogy Tile Set Staging Location", true, Environment.SpecialFolder.MyComputer);
			if (directoryPromptResults.Result != MessageDialog.Result.OK)
			{
				break;
			}
			string selectedPath = directoryPromptResults.SelectedPath;
			// Checks run in order: write access first, then locality. Failing either one shows a
			// warning and reopens the picker.
			if (!mineralogyTileSetExportService.IsDirectoryValidExportLocation(selectedPath))
			{
				dialogService.ShowMessage("Invalid Export Staging Location", "Maps does not have write access to the location " + selectedPath + ". Write permission are required to export a tile set. Please update permissions for this location or choose a different export location.", MessageDialog.ButtonPreset.None, MessageDialog.DialogIcon.Warning);
				continue;
			}
			bool? isNetworkLocation = mineralogyTileSetExportService.IsDirectoryANetworkLocation(selectedPath);
			// Only a definite false is accepted; a null result is rejected just like true, with
			// the same warning.
			if (isNetworkLocation == false)
			{
				MineralogyExportStagingArea = selectedPath;
				break;
			}
			dialogService.ShowMessage("Invalid Export Staging Location", "Directory Location: " + selectedPath + " Not on the local PC. The Staging Directory must not be a network location.", MessageDialog.ButtonPreset.None, MessageDialog.DialogIcon.Warning);
		}
	}

	/// <summary>
	/// Writes every edited value back to the shared settings and clears IsDirty. RebootRequired is
	/// returned only when the detector type, simulated results, Bruker or Nanomin simulation, or
	/// the plugin-enabled flag changed. For example, turning PluginEnabled from false to true
	/// yields RebootRequired, while changing only the export location or the opacity yields None.
	/// </summary>
	public ApplySettingsResult Apply()
	{
		mineralogyPluginSettingsService.Settings.BrukerScanAspectRatio = SelectedAspectRatio;
		mineralogyPluginSettingsService.Settings.DefaultAdditiveOpacity = DefaultAdditiveOpacity;
		mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation = MineralogyTileSetExportLocation;
		mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea = MineralogyExportStagingArea;
		mineralogyPluginSettingsService.Settings.XrayBatchSize = XRayBatchSize;
		// The comparison must come before the writes below, since afterwards every compared pair
		// would be equal and the result would always be false.
		bool result = mineralogyPluginSettingsService.Settings.BrukerDetectorType != SelectedBrukerDetectorType || mineralogyPluginSettingsService.Settings.UseSimulatedResults != SimulateResults || mineralogyPluginSettingsService.Settings.SimulateBruker != SimulateBruker || mineralogyPluginSettingsService.Settings.SimulateNanomin != SimulateNanomin || mineralogyPluginSettingsService.Settings.PluginEnabled != PluginEnabled;
		mineralogyPluginSettingsService.Settings.BrukerDetectorType = SelectedBrukerDetectorType;
		mineralogyPluginSettingsService.Settings.UseSimulatedResults = SimulateResults;
		mineralogyPluginSettingsService.Settings.SimulateBruker = SimulateBruker;
		mineralogyPluginSettingsService.Settings.SimulateNanomin = SimulateNanomin;
		mineralogyPluginSettingsService.Settings.PluginEnabled = PluginEnabled;
		mineralogyPluginSettingsService.Settings.SimulateBrukerEdsDwellTime = SimulateBrukerEdsDwellTime;
		IsDirty = false;
		if (!result)
		{
			return ApplySettingsResult.None;
		}
		return ApplySettingsResult.RebootRequired;
	}

	/// <summary>
	/// Reloads the edited values from the shared settings through the setters, so each real
	/// difference marks IsDirty again. PluginEnabled is not reloaded here.
	/// </summary>
	public void ImportSettings()
	{
		SelectedAspectRatio = mineralogyPluginSettingsService.Settings.BrukerScanAspectRatio;
		DefaultAdditiveOpacity = mineralogyPluginSettingsService.Settings.DefaultAdditiveOpacity;
		MineralogyTileSetExportLocation = mineralogyPluginSettingsService.Settings.MineralogyTileSetExportLocation;
		SelectedBrukerDetectorType = mineralogyPluginSettingsService.Settings.BrukerDetectorType;
		MineralogyExportStagingArea = mineralogyPluginSettingsService.Settings.MineralogyExportStagingArea;
		XRayBatchSize = mineralogyPluginSettingsService.Settings.XrayBatchSize;
		SimulateResults = mineralogyPluginSettingsService.Settings.UseSimulatedResults;
		SimulateBruker = mineralogyPluginSettingsService.Settings.SimulateBruker;
		SimulateNanomin = mineralogyPluginSettingsService.Settings.SimulateNanomin;
		SimulateBrukerEdsDwellTime = mineralogyPluginSettingsService.Settings.SimulateBrukerEdsDwellTime;
	}

	/// <summary>
	/// Lets the host force the same notifications that a settings Changed event produces.
	/// </summary>
	public void RefreshSettings()
	{
		RefreshUI(this, EventArgs.Empty);
	}

	/// <summary>
	/// Adds XFlash7Series only when the config file has a Bruker7Supported entry that parses as
	/// true. A missing entry, a value that doesn't parse, or any exception while reading the config
	/// leaves the list unchanged.
	/// </summary>
	private void Temporary_EnableBruker7_BasedOnFeatureSwitch()
	{
		try
		{
			// OpenExeConfiguration with a path reads that file's .config companion, so the switch
			// lives beside the assembly that contains MineralogyPlugin.
			KeyValueConfigurationElement keyValueConfigurationElement = ConfigurationManager.OpenExeConfiguration(Assembly.GetAssembly(typeof(MineralogyPlugin)).Location).AppSettings.Settings["Bruker7Supported"];
			bool result;
			if (keyValueConfigurationElement != null && bool.TryParse(keyValueConfigurationElement.Value, out result) && result)
			{
				AvailableBrukerDetectorTypes.Add(BrukerDetectorType.XFlash7Series);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Detaches the settings Changed handler, so the shared settings object no longer calls
	/// RefreshUI on this view model after disposal.
	/// </summary>
	protected override void OnDispose(bool disposing)
	{
		if (disposing)
		{
			mineralogyPluginSettingsService.Settings.Changed -= RefreshUI;
		}
		base.OnDispose(disposing);
	}
}
