/*
 * Sets up the XPS plugin when the host calls Initialize: it resolves host services, loads or
 * creates stored settings, builds a parameter cache and manager for XPS data, SnapMap and line
 * scan, registers root readers, and adds edit controls plus, depending on license and settings, a
 * settings tab, toolbar, menus and an export workflow. Selection changes pass through
 * CurrentAnnotation and CurrentImageLayer, which choose parameters, build a view model and hand it
 * to the edit control on the dispatcher. GetService and GetServices search the helpers kept in
 * pluginList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Reflection;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Plugins.Interfaces.Services.ViewLookupService;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.Messaging;
using MapsPlugin.XPS.Manager;
using MapsPlugin.XPS.ViewModels;
using MapsPlugin.XPS.Views;
using Maps.Licensing.Interfaces;

namespace MapsPlugin.XPS.Plugin
{
	/// <summary>
	/// InheritedExport makes MEF export this class, and any subclass, under the IPluginFactory
	/// contract.
	/// </summary>
	[InheritedExport(typeof(IPluginFactory))]
	public class XpsPlugin : IPluginFactory
	{
		/// <summary>
		/// Holds the three layer managers, the holder provider and the align service in insertion
		/// order; GetService and GetServices search only this list.
		/// </summary>
		private readonly List<object> pluginList = new List<object>();
		private IServiceLocator serviceFactory;
		private ISelectionService selectionService;
		private IDispatcherService dispatcherService;
		private IApplicationService applicationService;
		private IViewLookupService viewLookupService;
		private ILayerActionPanelService layerActionPanelService;
		private IConfigurationProvider configurationProvider;
		private ILicenseService licenseService;
		private IFeatureFlagsService featureFlaqsService;
		private XpsProjectSettingsHolder projectSettingsHolder;
		private XpsSettings xpsSettings;
		private PlatterOffsetReader platterOffsetReader;
		private HolderReader holderReader;

		private ILayerDataCache<XpsDataParameters> xpsDataParametersCache;
		private XpsDataLayerManager xpsDataLayerManager;
		private XpsDataControl xpsDataControl;
		private XpsDataViewModel xpsDataViewModel;

		private ILayerDataCache<SnapMapParameters> snapMapParametersCache;
		private SnapMapManager snapMapManager;
		private SnapMapViewModel snapMapViewModel;
		private SnapMapControl snapMapControl;

        private ILayerDataCache<LineScanParameters> lineScanParametersCache;
        private LineScanManager lineScanManager;
        private LineScanViewModel lineScanViewModel;
        private LineScanControl lineScanControl;

		private PluginMainMenuViewModel pluginMainMenuViewModel;
		private MeasurementPointReader measurementPointReader;
		private SnapMapReader snapMapReader;
        private LineScanReader lineScanReader;
        private MainMenuViewModel mainMenuViewModel;
		private SnapMapParameters currentSnapMapParameters;
		private IImageLayer currentImageLayer;
		/// <summary>
		/// Guards the current layer, parameter and view model fields in both current-layer property
		/// setters and getters.
		/// </summary>
		private object currentLayerSyncObject = new object();
		private XpsDataParameters currentXpsDataParameters;
        private LineScanParameters currentLineScanParameters;
		private IAnnotationLayer currentAnnotation;
		private List<IWorkflow> workflows = new List<IWorkflow>();

		/// <summary>
		/// Order matters: caches are created before the managers, readers and edit controls that
		/// receive them, and settings are loaded before the license check and the Enabled test use
		/// them.
		/// </summary>
		public void Initialize(IServiceLocator serviceFactory)
		{
			this.serviceFactory = serviceFactory;

			selectionService = serviceFactory.GetService<ISelectionService>();
			dispatcherService = serviceFactory.GetService<IDispatcherService>();
			applicationService = serviceFactory.GetService<IApplicationService>();
			viewLookupService = serviceFactory.GetService<IViewLookupService>();
			configurationProvider = serviceFactory.GetService<IConfigurationProvider>();
			licenseService = serviceFactory.GetService<ILicenseService>();
			featureFlaqsService = serviceFactory.GetService<IFeatureFlagsService>();
			IMixedLoggingService mixedLoggingService = serviceFactory.GetService<IMixedLoggingService>();
			IDialogService dialogService = serviceFactory.GetService<IDialogService>();

			// Registers the plugin name under the same GUID that GetSettings and StoreSettings use
			// below.
			configurationProvider.Register(PluginGuidHolder.Guid, "Xps");

			selectionService.CurrentLayerChanged += selectionService_CurrentLayerChanged;

			IUIPopulationService iUIPopService = serviceFactory.GetService<IUIPopulationService>();
			IMenuPopulationService menuPopulationService = serviceFactory.GetService<IMenuPopulationService>();

			layerActionPanelService = serviceFactory.GetService<ILayerActionPanelService>();

			xpsSettings = configurationProvider.GetSettings<XpsSettings>(PluginGuidHolder.Guid);
			// With no stored settings, defaults are created and stored at once, so later loads
			// find them.
			if (xpsSettings == null)
			{
				xpsSettings = new XpsSettings();
				configurationProvider.StoreSettings(PluginGuidHolder.Guid, xpsSettings);
			}
			// Attached before the license check, so a PropertyChanged raised by forcing Enabled
			// off is stored like any user edit.
			xpsSettings.PropertyChanged += XpsSettings_PropertyChanged;
			// Without an activated license Enabled is forced false, which also skips the toolbar,
			// menus and workflow block further down.
			if (!licenseService.GetLicense(LicenseOptionName.XPSDataGeneration).IsActivated)
			{
				xpsSettings.Enabled = false;
			}
			projectSettingsHolder = new XpsProjectSettingsHolder(applicationService, configurationProvider);

			// Each data kind gets its own cache keyed by this plugin's GUID; XPS data and line
			// scan use annotation-layer caches, SnapMap an image-layer cache.
			xpsDataParametersCache = new AnnotationLayerDataCache<XpsDataParameters>(PluginGuid, serviceFactory);
			xpsDataLayerManager = new XpsDataLayerManager(xpsDataParametersCache);
			// Added to pluginList so GetService can return the manager to the host.
			pluginList.Add(xpsDataLayerManager);

			snapMapParametersCache = new ImageLayerDataCache<SnapMapParameters>(PluginGuid, serviceFactory);
			snapMapManager = new SnapMapManager(snapMapParametersCache);
			pluginList.Add(snapMapManager);

            lineScanParametersCache = new AnnotationLayerDataCache<LineScanParameters>(PluginGuid, serviceFactory);
            lineScanManager = new LineScanManager(lineScanParametersCache);
            pluginList.Add(lineScanManager);

            // Five root readers are registered; the first three share a manager and cache with the
            // matching edit path, the last two take the project settings holder.
            IZenvetoDataReaderService zenvetoDataReaderService = serviceFactory.GetService<IZenvetoDataReaderService>();
			measurementPointReader = new MeasurementPointReader(xpsDataLayerManager, xpsDataParametersCache);
			zenvetoDataReaderService.RegisterRootReader(measurementPointReader);

			snapMapReader = new SnapMapReader(snapMapManager, snapMapParametersCache);
			zenvetoDataReaderService.RegisterRootReader(snapMapReader);

			lineScanReader = new LineScanReader(lineScanManager, lineScanParametersCache);
			zenvetoDataReaderService.RegisterRootReader(lineScanReader);

			platterOffsetReader = new PlatterOffsetReader(projectSettingsHolder);
			zenvetoDataReaderService.RegisterRootReader(platterOffsetReader);

			holderReader = new HolderReader(projectSettingsHolder);
			zenvetoDataReaderService.RegisterRootReader(holderReader);

			// The settings tab is only added outside the offline viewer and with an activated
			// license.
			if (!applicationService.IsOfflineViewer && licenseService.GetLicense(LicenseOptionName.XPSDataGeneration).IsActivated)
			{
				XpsSettingsView xpsSettingsView = new XpsSettingsView();
				XpsSettingsViewModel xpsSettingsViewModel = new XpsSettingsViewModel(xpsSettings);
				xpsSettingsView.DataContext = xpsSettingsViewModel;
				iUIPopService.AddControl(new SettingsTabControlPlugin(xpsSettingsView, PluginGuid, "SettingsTab.XPS", xpsSettingsViewModel));
			}

			// Because the license check above forces Enabled off, this block needs both an
			// activated license and the user setting.
			if (xpsSettings.Enabled)
			{
				featureFlaqsService.SetFeature(FeatureFlag.XpsIntegration);

				iUIPopService.AddControl(new ToolbarPlugin()
				{
					Control = new ToolbarControl()
					{
						DataContext = new ToolbarViewModel(serviceFactory.GetService<IEventAggregator>(), serviceFactory.GetService<IApplicationService>().IsOfflineViewer, projectSettingsHolder)
					},
					PluginGuid = PluginGuid
				});

				pluginMainMenuViewModel = new PluginMainMenuViewModel(serviceFactory);
				// Every menu the host builds from this factory gets the same
				// pluginMainMenuViewModel instance.
				menuPopulationService.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, (e) => new PluginMainMenu() { DataContext = pluginMainMenuViewModel });

				// add workflow
				ExportWorkflow exportWorkflow = new ExportWorkflow(projectSettingsHolder, mixedLoggingService);
				// The export workflow has exactly one step; its view model, view and container are
				// built around that step.
				ExportWorkflowStep exportWorkflowStep = new ExportWorkflowStep(exportWorkflow);
				exportWorkflow.Steps = new List<IWorkflowStep>() { exportWorkflowStep };
				ExportWorkflowStepViewModel exportWorkflowStepVM = new ExportWorkflowStepViewModel(exportWorkflowStep, dialogService);
				ExportWorkflowStepView exportWorkflowStepView = new ExportWorkflowStepView() { DataContext = exportWorkflowStepVM };
				WorkflowStepControlContainer workflowControl = new WorkflowStepControlContainer(exportWorkflowStep, exportWorkflowStepView);
				iUIPopService.AddControl(workflowControl);
				// Kept in workflows, which GetWorkflows returns; the list stays empty when Enabled
				// was false here.
				workflows.Add(exportWorkflow);

				// add workflow menu items
				mainMenuViewModel = new MainMenuViewModel(serviceFactory, exportWorkflow, projectSettingsHolder);
				// A second addon under the same "menuBar" name and GUID, again reusing one view
				// model for each menu built.
				menuPopulationService.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, (e) => new MainMenu() { DataContext = mainMenuViewModel });
			}

			// The three edit controls are added whatever Enabled is; all ask for position 1 and
			// start without a DataContext until a matching layer is selected.
			xpsDataControl = new XpsDataControl();
			iUIPopService.AddControl(new XpsDataPlugin("XPS Data", xpsDataControl, 1, PluginGuid, xpsDataParametersCache));

			snapMapControl = new SnapMapControl();
			iUIPopService.AddControl(new SnapMapControlPlugin("SnapMap", snapMapControl, 1, PluginGuid, snapMapParametersCache));

            lineScanControl = new LineScanControl();
            iUIPopService.AddControl(new LineScanControlPlugin("LineScan", lineScanControl, 1, PluginGuid, lineScanParametersCache));

			// Each registration maps a view model type to a factory that makes a new window per
			// request.
			viewLookupService.RegisterDialogView<XpsDataMagnifiedViewModel>(() => new XpsDataMagnifiedWindowView());
			viewLookupService.RegisterDialogView<PeakTableWindowViewModel>(() => new PeakTableWindow());

			// Both helpers receive this plugin instance and are found later through GetService.
			pluginList.Add(new XpsHolderProvider(this));

			pluginList.Add(new XpsHolderAlignService(serviceFactory, this));
		}

		/// <summary>
		/// Removes the two subscriptions made in Initialize; xpsSettings is checked for null before
		/// its handler is removed.
		/// </summary>
		public void Close()
		{
			if (xpsSettings != null)
			{
				xpsSettings.PropertyChanged -= XpsSettings_PropertyChanged;
			}
			selectionService.CurrentLayerChanged -= selectionService_CurrentLayerChanged;
		}

		/// <summary>
		/// Any property change stores the whole settings object under the plugin GUID.
		/// </summary>
		private void XpsSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			configurationProvider.StoreSettings(PluginGuidHolder.Guid, xpsSettings);
		}

		private void selectionService_CurrentLayerChanged(object sender, EventArgs e)
		{
			// The same layer is cast both ways; a cast that fails yields null, clearing that side,
			// so selecting an image layer clears the annotation state.
			CurrentAnnotation = selectionService.CurrentLayer as IAnnotationLayer;
			CurrentImageLayer = selectionService.CurrentLayer as IImageLayer;
		}

		/// <summary>
		/// Holds a layer only when the SnapMap manager can serve it; otherwise the getter returns
		/// null.
		/// </summary>
		public IImageLayer CurrentImageLayer
		{
			get
			{
				lock (currentLayerSyncObject)
				{
					return currentImageLayer;
				}
			}
			set
			{
				lock (currentLayerSyncObject)
				{
					if (currentImageLayer != value)
					{
						// State is cleared first so an unserved or null value leaves no stale
						// parameters or view model behind.
						currentImageLayer = null;
						currentSnapMapParameters = null;
						snapMapViewModel = null;
						if (value != null && snapMapManager.CanServe(value))
						{
							currentImageLayer = value;
							// Parameters are fetched or created for the layer before the view
							// model is built on them.
							currentSnapMapParameters = snapMapParametersCache.GetOrCreateParameters(currentImageLayer);
							snapMapViewModel = new SnapMapViewModel(serviceFactory, currentImageLayer, currentSnapMapParameters);
						}
						// The DataContext is set on the dispatcher; the lambda reads
						// snapMapViewModel when it runs, so a newer change made before then shows
						// the newer view model.
						dispatcherService.BeginInvoke(() =>
						{
							if (snapMapControl != null)
							{
								snapMapControl.DataContext = snapMapViewModel;
							}
						});
					}
				}
			}
		}

		/// <summary>
		/// Holds an annotation layer only when the XPS data or line-scan manager can serve it;
		/// otherwise the getter returns null.
		/// </summary>
		public IAnnotationLayer CurrentAnnotation
		{
			get
			{
				lock (currentLayerSyncObject)
				{
					return currentAnnotation;
				}
			}
			set
			{
				lock (currentLayerSyncObject)
				{
					if (currentAnnotation != value)
					{
						currentAnnotation = null;
						currentXpsDataParameters = null;
                        currentLineScanParameters = null;
						xpsDataViewModel = null;
						lineScanViewModel = null;
						// XPS data is tested first; the line-scan branch runs only when the XPS
						// data manager cannot serve the layer, so at most one view model is
						// non-null.
						if (value != null && xpsDataLayerManager.CanServe(value))
						{
							currentAnnotation = value;
							currentXpsDataParameters = xpsDataParametersCache.GetOrCreateParameters(currentAnnotation);
							xpsDataViewModel = new XpsDataViewModel(serviceFactory, currentAnnotation, currentXpsDataParameters, xpsSettings);
						}
						else if (value != null && lineScanManager.CanServe(value))
						{
							currentAnnotation = value;
							currentLineScanParameters = lineScanParametersCache.GetOrCreateParameters(currentAnnotation);
							lineScanViewModel = new LineScanViewModel(serviceFactory, currentAnnotation, currentLineScanParameters, xpsSettings);
						}
						// Both controls are updated on the dispatcher, so the control whose view
						// model was reset gets a null DataContext.
						dispatcherService.BeginInvoke(() =>
						{
							if (xpsDataControl != null)
							{
								xpsDataControl.DataContext = xpsDataViewModel;
							}
                            if (lineScanControl != null)
                            {
                                lineScanControl.DataContext = lineScanViewModel;
                            }
						});
					}
				}
			}
		}

		public string DisplayName
		{
			get
			{
				return "XPS";
			}
		}

		public bool Active
		{
			get
			{
				return true;
			}
		}

		public Version Version
		{
			get
			{
				// The version of the assembly that contains this code.
				return Assembly.GetExecutingAssembly().GetName().Version;
			}
		}

		public Guid PluginGuid
		{
			get
			{
				return PluginGuidHolder.Guid;
			}
		}

		public IApplicationState DefaultState
		{
			get
			{
				return null;
			}
		}

		public T GetService<T>()
			where T : class
		{
			// Returns the first match in insertion order, and null when nothing matches; for
			// example GetService<XpsDataLayerManager> gives the manager added in Initialize.
			foreach (object service in pluginList)
			{
				if (service is T)
				{
					return service as T;
				}
			}

			return default(T);
		}

		public IEnumerable<T> GetServices<T>()
			where T : class
		{
			// A new list is built on each call with every match in insertion order, empty when
			// none match.
			List<T> list = new List<T>();
			foreach (object service in pluginList)
			{
				if (service is T)
				{
					list.Add(service as T);
				}
			}

			return list;
		}

		public IList<IWorkflow> GetWorkflows()
		{
			// Returns the live list, not a copy.
			return workflows;
		}

		public void InitializeWorkflows(IWorkflowCreator creator)
		{
		}
	}
}
