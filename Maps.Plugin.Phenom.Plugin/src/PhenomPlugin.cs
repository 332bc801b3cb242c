/*
 * Wires the Phenom microscope plugin into the host application, which discovers it through MEF and
 * then calls Initialize with a service locator. Initialize pulls host services from that locator,
 * builds the microscope, tile layer, EDS and job components, and registers views, menus, UI
 * controls, metadata providers and tile layer create and copy handlers. The full microscope setup
 * runs only when PhenomMicroscopeManager.Online is true and either EDS analyzer license option is
 * activated; otherwise a reduced set is built with a null microscope manager. Objects that other
 * code may ask for are kept in pluginList, which GetService and GetServices search. Initialize
 * must run before any other member, and Close removes the event handlers that Initialize attaches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.Common.Utils;
using Maps.Common.OpenCV;
using Maps.Common.Types;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.ArrayTomo;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Job_engines;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Services;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugin.Phenom.Plugin.Control_plugins;
using Maps.Plugin.Phenom.ViewModels;
using Maps.Plugin.Phenom.ViewModels.Tileset_and_templates;
using Maps.Plugin.Phenom.Views;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces.Services.JobControl;
using Maps.Plugins.Interfaces.Services.NotificationPopupService;
using Maps.Plugins.Interfaces.Services.ViewLookupService;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.ViewModels;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.LoggingService;
using SystemInterface.IO;
using SystemWrapper.IO;
using Maps.Licensing.Interfaces;

namespace Maps.Plugin.Phenom.Plugin
{
    /// <summary>
    /// InheritedExport publishes this class, and any class derived from it, to MEF composition
    /// under the IPluginFactory contract, which is how the host finds the plugin.
    /// </summary>
    [System.ComponentModel.Composition.InheritedExport(typeof(IPluginFactory))]
    public class PhenomPlugin : IPluginFactory
    {
        /// <summary>
        /// Holds the managers, job creators, job engines and services built in Initialize, in the
        /// order they were added. GetService returns the first match in this order, so a type that
        /// matches more than one entry resolves to the earliest one.
        /// </summary>
        private readonly List<object> pluginList =
            new List<object>();

        private IServiceLocator serviceFactory;
        private ISelectionService selectionService;
        private IDispatcherService dispatcherService;
        private IWorkflowService workflowService;

        private IConfigurationProvider configurationProvider;
        private IApplicationService applicationService;
        private ILayersManagerService layersManagerService;
        private IViewLookupService viewLookupService;

        private IDialogService dialogService;
        private IDialogFactoryService dialogFactoryService;
        private ILayerLockService layerLockService;

        private ILicenseService licenseService;
        private IMixedLoggingService loggingService;
        private IOpenCV openCvWrapper;
        private ISystemLockService systemLockService;

        private IAcquisitionJobDirector acquisitionJobDirector;
        private IProcessingJobDirector processingJobDirector;

        private IViewerService viewerService;
        private IJobControlPostAcquisitionService jobControlPostAcquisitionService;
        private ITranslationService translationService;

        private IPath pathWrap;
        private IFile fileWrap;
        private IDirectory directoryWrap;
        private ITaskWrap taskWrap;

        /// <summary>
        /// Lock taken by the current-layer-changed handler so that concurrent selection
        /// notifications replace the tile set view models one at a time.
        /// </summary>
        private readonly object tileSetSyncObject = new object();

        private PhenomLiveImagingSource liveImmageSource;
        private TileLayerResetWatcher tileLayerResetWatcher;
        private PhenomTileLayerManager tileLayerManager;
        private PhenomTileSetTemplateManager tileSetTemplateManager;
        private PhenomMicroscopeManager microscopeManager;
        private PhenomInstrumentsManager toolsManager;
        private AutoFunctionsManager autoFunctionsManager;
        private AcquisitionTimeEstimator acquisitionTimeEstimator;

        private ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;

        private IPhenomEdsAnalyzerFactory phenomEdsAnalyzerFactory;
        private IPhenomEdsTileDataService phenomEdsTileDataService;
        private IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private IEdsMapRegionCalculator edsMapRegionCalculator;
        private IElementColorsService elementColorsService;
        private PhenomTileSyncService phenomTileSyncService;

        private PhenomProjectService phenomProjectService;
        private PhenomProjectUpdater phenomProjectUpgrader;

        private PhenomSettings phenomSettings;

        private TileSetEditControl tileSetControl;
        private EdsSetupTabControl edsSetupTabControl;
        private TileSetAdvancedEditControl tileSetAdvancedEditControl;
        private TileSetFocusOptionsControl tileSetFocusOptionsControl;
        private TileSetEditViewModel tileSetEditViewModel;
        private TileSetAutoFunctionsView tileSetAutoFunctionsView;
        private TileSetAutofunctionsViewModel tileSetAutofunctionsViewModel;
        private EdsSetupTabControlViewModel edsSetupTabControlViewModel;

        private PhenomMainMenuViewModel pluginMainMenuViewModel;
        private ViewerContextMenuViewModel viewerContextMenuViewModel;
        private LayerTreeTileLayerContextMenuViewModel layerTreeTileLayerContextMenuViewModel;
        private MicroscopeStateViewModel microscopeStateViewModel;

        /// <summary>
        /// The same GUID serves as the configuration key, the owner id checked on tile layers, and
        /// the key for menu addons and tile creation handlers.
        /// </summary>
        public Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }

        public string DisplayName
        {
            get { return "Phenom"; }
        }

        /// <summary>
        /// True only after Initialize has taken the online branch with an activated EDS license,
        /// since that is the only place microscopeManager is assigned.
        /// </summary>
        public bool Active
        {
            get { return this.microscopeManager != null; }
        }

        /// <summary>
        /// Reports the version of the assembly that contains this plugin.
        /// </summary>
        public Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public IApplicationState DefaultState
        {
            get { return null; }
        }

        /// <summary>
        /// Order matters throughout: settings must be loaded before the managers that take them,
        /// and the shared data cache, wrappers and EDS services must exist before the managers, job
        /// factories and engines that receive them.
        /// </summary>
        public void Initialize(IServiceLocator serviceFactory)
        {
            this.serviceFactory = serviceFactory;
            this.selectionService = this.serviceFactory.GetService<ISelectionService>();
            this.dispatcherService = this.serviceFactory.GetService<IDispatcherService>();
            this.applicationService = this.serviceFactory.GetService<IApplicationService>();
            this.viewLookupService = this.serviceFactory.GetService<IViewLookupService>();
            this.dialogService = this.serviceFactory.GetService<IDialogService>();
            this.dialogFactoryService = this.serviceFactory.GetService<IDialogFactoryService>();
            this.workflowService = this.serviceFactory.GetService<IWorkflowService>();
            this.layerLockService = this.serviceFactory.GetService<ILayerLockService>();
            this.systemLockService = this.serviceFactory.GetService<ISystemLockService>();
            this.licenseService = this.serviceFactory.GetService<ILicenseService>();
            this.loggingService = this.serviceFactory.GetService<IMixedLoggingService>();
            this.viewerService = this.serviceFactory.GetService<IViewerService>();
            this.jobControlPostAcquisitionService = this.serviceFactory.GetService<IJobControlPostAcquisitionService>();
            this.translationService = this.serviceFactory.GetService<ITranslationService>();
            var imageDataService = this.serviceFactory.GetService<IImageDataService>();

            var tileStagePositionCalculator = new TileStagePositionCalculator();
            var threadPoolWrapper = new ThreadPoolWrapper();
            var tileOrderCalculator = new TileOrderCalculator();
            var interpolationFocusPlaneFactory = new InterpolationFocusPlaneFactory();

            // Both handlers are attached before the tile set controls are created further down;
            // the layer-change handler checks tileSetControl for null, so a notification that
            // arrives before then is ignored.
            selectionService.CurrentLayerChanged += this.selectionService_CurrentLayerChanged;
            viewerService.PreviewRotationAngle += ViewerService_PreviewRotationAngle;
          
            configurationProvider = this.serviceFactory.GetService<IConfigurationProvider>();
            // The plugin is registered with the configuration provider under its GUID before its
            // settings are read with that GUID.
            this.configurationProvider.Register(PluginGuidHolder.Guid, "Phenom");

            // When no stored settings exist, defaults are created and stored at once, so later
            // loads return the same object shape.
            phenomSettings = configurationProvider.GetSettings<PhenomSettings>(PluginGuidHolder.Guid);
            if (phenomSettings == null)
            {
                phenomSettings = new PhenomSettings();
                configurationProvider.StoreSettings(PluginGuidHolder.Guid, phenomSettings);
            }

            // From here on every settings property change is written back through
            // pluginSettings_PropertyChanged.
            phenomSettings.PropertyChanged += pluginSettings_PropertyChanged;
                                                     
            var uiPopulationService = this.serviceFactory.GetService<IUIPopulationService>();
            var menuPopulationService = this.serviceFactory.GetService<IMenuPopulationService>();

            // One tile layer data cache keyed by the plugin GUID is created here and passed to the
            // metadata provider, managers, job factory and view models, so they all share the same
            // acquisition parameters per layer.
            this.tileLayerDataCache = new TileLayerDataCache<PhenomAcquisitionParameters>(PluginGuid, this.serviceFactory);
            this.acquisitionJobDirector = this.serviceFactory.GetService<IAcquisitionJobDirector>();
            this.processingJobDirector = this.serviceFactory.GetService<IProcessingJobDirector>();
            this.layersManagerService = this.serviceFactory.GetService<ILayersManagerService>();
            var jobControlTimeEstimationService = this.serviceFactory.GetService<IJobControlTimeEstimationService>();

            // The instruments manager is created whether or not the microscope branch runs;
            // ConnectToPhenom and Close use it.
            toolsManager = new PhenomInstrumentsManager(phenomSettings, licenseService);

            autoFunctionsManager = new AutoFunctionsManager();

            pathWrap = new PathWrap();
            fileWrap = new FileWrap();
            openCvWrapper = new OpenCV();
            directoryWrap = new DirectoryWrap();
            taskWrap = new TaskWrap();

            phenomEdsDataStorageService = new PhenomEdsDataStorageService(configurationProvider, pathWrap, fileWrap,
                directoryWrap, loggingService);
            elementColorsService = new ElementColorsService(phenomSettings);
            edsMapRegionCalculator = new EdsMapRegionCalculator();

            phenomProjectUpgrader = new PhenomProjectUpdater(phenomEdsDataStorageService, translationService,
                layersManagerService, loggingService);

            phenomProjectService = new PhenomProjectService(phenomProjectUpgrader, applicationService,
                configurationProvider, loggingService);

            // True when either the EdsAnalyzer or the EdsAnalyzer2 license option is activated;
            // together with Online this picks the branch below.
            var edxLicense =
                licenseService.GetLicense(Maps.Licensing.Interfaces.LicenseOptionName.EdsAnalyzer).IsActivated ||
                licenseService.GetLicense(Maps.Licensing.Interfaces.LicenseOptionName.EdsAnalyzer2).IsActivated;

            phenomEdsAnalyzerFactory = new PhenomEdsAnalyzerFactory(toolsManager, edsMapRegionCalculator);
            phenomEdsTileDataService = new PhenomEdsTileDataService(imageDataService, phenomEdsDataStorageService, fileWrap,
                pathWrap, openCvWrapper,
                directoryWrap);

            var metadataService =
                this.serviceFactory.GetService<IMetadataService>();

            // Both metadata providers are added to the host metadata service in either branch, so
            // layer and image metadata are handled even without a microscope.
            var phenomLayerMetadataProvider = new PhenomLayerMetadataProvider(tileLayerDataCache,
                layersManagerService,
                configurationProvider,
                imageDataService,
                fileWrap, directoryWrap, pathWrap);
            metadataService.AddProvider(phenomLayerMetadataProvider);

            var phenomImageMetadataHandler = new PhenomImageMetadataHandler(
                fileWrap,
                loggingService);

            metadataService.AddProvider(phenomImageMetadataHandler);

            JobExecutionFactory jobExecutionFactory;

            // Online branch: registers the connection, instrument and state views, builds the
            // microscope manager and everything that drives it, and hooks the application start to
            // the connection attempt.
            if (PhenomMicroscopeManager.Online && edxLicense)
            {
                viewLookupService.RegisterView<PhenomConnectViewModel>(
                    () => new PhenomConnectView());
                viewLookupService.RegisterView<PhenomInstrumentViewModel>(
                    () => new PhenomInstrumentView());
                viewLookupService.RegisterView<OperationalModeContentViewModel>(() => new PhenomStateView());

                var notificationPopupService = this.serviceFactory.GetService<INotificationPopupService>();

                // The microscope manager is the first object added to pluginList, so GetService
                // finds it before the other entries.
                microscopeManager = new PhenomMicroscopeManager(systemLockService, tileLayerDataCache, notificationPopupService, dialogService);
                pluginList.Add(microscopeManager);

                // The time estimator is handed to the tile layer manager, which uses the same
                // microscope manager and cache.
                acquisitionTimeEstimator = new AcquisitionTimeEstimator(microscopeManager, autoFunctionsManager, tileLayerDataCache, systemLockService, loggingService);

                tileLayerManager = new PhenomTileLayerManager(microscopeManager, acquisitionTimeEstimator, layersManagerService, tileLayerDataCache, licenseService);
                pluginList.Add(tileLayerManager);

                tileSetTemplateManager = new PhenomTileSetTemplateManager(tileLayerDataCache, microscopeManager, tileLayerManager);
                pluginList.Add(tileSetTemplateManager);

                // Two job creators share the job time estimation service, the data cache and the
                // two managers.
                pluginList.Add(new TileLayerJobCreator(acquisitionJobDirector, layersManagerService,
                    jobControlTimeEstimationService, tileLayerDataCache, microscopeManager, tileLayerManager));

                pluginList.Add(new TilesetAcqusitionJobManager(configurationProvider, layersManagerService,
                    jobControlTimeEstimationService, tileLayerDataCache, microscopeManager, tileLayerManager));

                phenomTileSyncService = new PhenomTileSyncService(layersManagerService,
                    phenomEdsDataStorageService, taskWrap, directoryWrap, fileWrap);

                // The reset watcher is assigned only in this branch; the offline branch leaves it
                // null.
                tileLayerResetWatcher = new TileLayerResetWatcher(layersManagerService, tileLayerManager, phenomEdsDataStorageService, directoryWrap);

                // The job execution factory is declared before the branch and assigned in both
                // paths because TileSetEdsReprocessingJobEngine, built after the branch, needs it
                // in either case.
                jobExecutionFactory = new JobExecutionFactory(microscopeManager, tileStagePositionCalculator,
                    tileLayerDataCache, interpolationFocusPlaneFactory, autoFunctionsManager,
                    imageDataService, systemLockService, layerLockService, loggingService, tileOrderCalculator,
                    phenomEdsAnalyzerFactory, phenomEdsTileDataService, phenomEdsDataStorageService,
                    pathWrap, directoryWrap, fileWrap, elementColorsService);

                // The tile set acquisition and preview tile engines share one job execution
                // factory and one thread pool wrapper.
                pluginList.Add(new TileSetAcquisitionJobEngine(microscopeManager, jobExecutionFactory, 
                    layersManagerService, threadPoolWrapper));

                pluginList.Add(new SnapshotJobEngine(microscopeManager, systemLockService, imageDataService, threadPoolWrapper));
                pluginList.Add(new NavCamJobEngine(microscopeManager, systemLockService, imageDataService, threadPoolWrapper));

                pluginList.Add(new PreviewTilesJobEngine(microscopeManager, jobExecutionFactory,                    
                    layersManagerService, threadPoolWrapper));

                // The toolbar view model receives liveImmageSource as it stands at this point in
                // Initialize.
                uiPopulationService.AddControl(new ToolbarControlPlugin
                {
                    Control = new ToolbarControl
                    {
                        DataContext = new ToolbarViewModel(microscopeManager, liveImmageSource, serviceFactory)
                    },
                    PluginGuid = this.PluginGuid
                });

                pluginMainMenuViewModel = new PhenomMainMenuViewModel(microscopeManager, toolsManager, phenomSettings, serviceFactory);

                layerTreeTileLayerContextMenuViewModel = new LayerTreeTileLayerContextMenuViewModel(microscopeManager, tileLayerManager, tileLayerDataCache, serviceFactory);

                // Each menu addon factory builds a new view per call, but every such view binds to
                // the single view model created above.
                menuPopulationService.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, menuGuid => new PhenomMainMenu { DataContext = pluginMainMenuViewModel });
                menuPopulationService.RegisterMenuAddon("layerTreeTileLayerContextMenu", PluginGuidHolder.Guid, menuGuid => new LayerTreeTileLayerContextMenu { DataContext = layerTreeTileLayerContextMenuViewModel });
                
                microscopeStateViewModel = new MicroscopeStateViewModel(microscopeManager, toolsManager, acquisitionJobDirector);

                var phenomSettingsViewModel = new PhenomSettingsViewModel(phenomSettings, dialogService);
                var phenomSettingsView = new PhenomSettingsView { DataContext = phenomSettingsViewModel };
                uiPopulationService.AddControl(new SettingsTabControlPlugin(phenomSettingsView, PluginGuid, 
                                                                            "SettingsTab.Phenom", phenomSettingsViewModel));
                pluginList.Add(new PhenomHolderAlignService(microscopeManager, serviceFactory, this, systemLockService));
                // Post-acquisition actions are set up through a static initializer with the job
                // director, post-acquisition service, settings and microscope manager.
                PhenomPostAcquisitionActionsManager.InitializePostAcquisitionManager(acquisitionJobDirector,
                    jobControlPostAcquisitionService, phenomSettings, microscopeManager);

                // The connection attempt is attached to the application Started event only here,
                // so in the offline branch the plugin never tries to connect.
                applicationService.Started += ApplicationService_Started;

                // Registers a collection synchronizer built over the shared data cache with the
                // host tile layer sync service.
                var collectionSynchronizer = new PhenomTileLayerCollectionSynchronizer(tileLayerDataCache);

                this.serviceFactory.GetService<ITileLayerCollectionSyncService>()
                                   .RegisterLayerCollectionSynchronizer(collectionSynchronizer);
            }
            else
            {
                // Offline branch: the estimator, tile layer manager and job execution factory get
                // null in place of the microscope manager, and no template manager, job creators,
                // acquisition engines, toolbar or main menu are created.
                acquisitionTimeEstimator = new AcquisitionTimeEstimator(null, autoFunctionsManager, tileLayerDataCache, systemLockService, loggingService);
                tileLayerManager = new PhenomTileLayerManager(null, acquisitionTimeEstimator, layersManagerService, tileLayerDataCache, licenseService);
                pluginList.Add(tileLayerManager);

                jobExecutionFactory = new JobExecutionFactory(null, tileStagePositionCalculator,
                    tileLayerDataCache, interpolationFocusPlaneFactory, autoFunctionsManager,
                    imageDataService, systemLockService, layerLockService, loggingService, tileOrderCalculator,
                    phenomEdsAnalyzerFactory, phenomEdsTileDataService, phenomEdsDataStorageService, 
                    pathWrap, directoryWrap, fileWrap, elementColorsService);
            }

            // The viewer context menu is registered in both branches; in the offline branch its
            // view model receives a null microscope manager.
            viewerContextMenuViewModel = new ViewerContextMenuViewModel(microscopeManager, tileLayerManager, serviceFactory, directoryWrap, phenomEdsDataStorageService);
            menuPopulationService.RegisterMenuAddon("mainViewerContextMenu", PluginGuidHolder.Guid, menuGuid => new ViewerContextMenu { DataContext = viewerContextMenuViewModel });

            // EDS reprocessing is available in both branches, using the job execution factory
            // assigned in whichever branch ran.
            pluginList.Add(new EdsReprocessingJobManager(configurationProvider, layersManagerService));

            pluginList.Add(new TileSetEdsReprocessingJobEngine(layersManagerService, jobExecutionFactory, threadPoolWrapper));

            // Added in both branches, with microscopeManager null when the offline branch ran.
            pluginList.Add(new PhenomHolderProvider(microscopeManager, this));

            var tileLayerCreationService = this.serviceFactory.GetService<ITileLayerCreationService>();
            // Tile layers created or copied for this plugin GUID are routed to the two handlers at
            // the end of this class.
            tileLayerCreationService.RegisterTileCreateHandler(PluginGuidHolder.Guid,
                CreateTileLayerHandler);

            tileLayerCreationService.RegisterTileCopyHandler(PluginGuidHolder.Guid,
                CreateTileLayerCopyHandler);

            // These controls are created once and kept; only their DataContext changes when the
            // selected layer changes.
            tileSetControl = new TileSetEditControl();
            edsSetupTabControl = new EdsSetupTabControl();
            tileSetAdvancedEditControl = new TileSetAdvancedEditControl();
            tileSetFocusOptionsControl = new TileSetFocusOptionsControl();
            tileSetAutoFunctionsView = new TileSetAutoFunctionsView();
            uiPopulationService.AddControl(new TileSetEditControlPlugin(tileSetControl, PluginGuid, "Tile Set", "tileset.basic.img"));
            uiPopulationService.AddControl(new EdsSetupTabControlPlugin(edsSetupTabControl, PluginGuid));
            uiPopulationService.AddControl(new TileSetAdvancedParametersControlPlugin(tileSetAdvancedEditControl, PluginGuid));
            uiPopulationService.AddControl(new TileSetFocusSettingsControlPlugin(tileSetFocusOptionsControl, PluginGuid));
            uiPopulationService.AddControl(new TileSetAutoFunctionsControlPlugin(tileSetAutoFunctionsView, PluginGuid));
            // The template control plugin receives the microscope manager, which is null in the
            // offline branch.
            uiPopulationService.AddControl(new TileSetTemplateControlPlugin(microscopeManager, tileLayerManager, elementColorsService, serviceFactory));
        }

        /// <summary>
        /// Must follow Initialize, since it detaches handlers from services and settings that
        /// Initialize assigned.
        /// </summary>
        public void Close()
        {
            selectionService.CurrentLayerChanged -= this.selectionService_CurrentLayerChanged;
            phenomSettings.PropertyChanged -= pluginSettings_PropertyChanged;
            viewerService.PreviewRotationAngle -= ViewerService_PreviewRotationAngle;

            // Disconnects the instruments manager when it exists.
            if (toolsManager != null)
            {
                toolsManager.Disconnect();
            }
        }

        /// <summary>
        /// Returns the first pluginList entry assignable to T, scanning in insertion order, or null
        /// when none matches; for example asking for PhenomTileLayerManager returns the
        /// tileLayerManager built in Initialize.
        /// </summary>
        public T GetService<T>() where T : class
        {
            foreach (var plugin in pluginList)
            {
                if (plugin is T)
                {
                    return plugin as T;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on each call with every pluginList entry assignable to T, in insertion
        /// order; the list is empty when nothing matches.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class
        {
            var services = new List<T>();
            foreach (var plugin in pluginList)
            {
                if (plugin is T)
                {
                    services.Add(plugin as T);
                }
            }
            return services;
        }

        /// <summary>
        /// The plugin offers no workflows, so a new empty list is returned on every call.
        /// </summary>
        public IList<IWorkflow> GetWorkflows()
        {
            return new List<IWorkflow>();
        }

        /// <summary>
        /// Does nothing: with no workflows there is nothing to initialize.
        /// </summary>
        public void InitializeWorkflows(IWorkflowCreator creator)
        {
        }
 
        /// <summary>
        /// Attached only in the online branch of Initialize, so this runs only when
        /// microscopeManager exists.
        /// </summary>
        private void ApplicationService_Started(object sender, EventArgs e)
        {
            this.ConnectToPhenom();
        }

        /// <summary>
        /// Skips everything when the settings ask to start offline. Otherwise it tries the
        /// configured instrument, then the default one, and only if neither connects, searches for
        /// instruments and shows the connect dialog. The microscope manager then receives whatever
        /// ConnectedPhenom holds after these steps.
        /// </summary>
        private async void ConnectToPhenom()
        {
            if (phenomSettings.StartOffline)
                return;

            toolsManager.ConnectToConfiguredPhenom();

            if (toolsManager.ConnectedPhenom == null)
            {
                toolsManager.ConnectToDefaultPhenom();
            }

            if (toolsManager.ConnectedPhenom == null)
            {
                await toolsManager.FindPhenomInstruments();

                var phenomConnectViewModel = new PhenomConnectViewModel(toolsManager, phenomSettings);
                dialogService.ShowCustomContentDialog("Connect to Phenom", phenomConnectViewModel, true);
            }

            microscopeManager.SetPhenom(toolsManager.ConnectedPhenom);
        }

        /// <summary>
        /// Rebuilds the tile set editing view models for the newly selected layer and rebinds the
        /// tile set controls on the dispatcher.
        /// </summary>
        private void selectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            lock (tileSetSyncObject)
            {
                if (tileSetControl != null)
                {
                    // The previous view models are captured before the fields are overwritten, so
                    // they can be disposed after the controls have been switched to their
                    // replacements.
                    var oldViewModel = this.tileSetEditViewModel;
                    var oldAFViewModel = this.tileSetAutofunctionsViewModel;

                    // Only a tile layer whose PluginGuid matches this plugin gets new view models;
                    // any other layer, or no selection, sets all three view model fields to null,
                    // which clears the controls.
                    if (selectionService.CurrentLayer is ITileLayer tileLayer &&
                        tileLayer.PluginGuid == PluginGuidHolder.Guid)
                    {
                        tileSetEditViewModel = new TileSetEditViewModel(microscopeManager, tileLayerManager, serviceFactory, tileLayer, tileLayerDataCache);
                        tileSetAutofunctionsViewModel = new TileSetAutofunctionsViewModel(tileLayer, 
                                                                                          tileLayerDataCache, 
                                                                                          microscopeManager, 
                                                                                          layerLockService,
                                                                                          licenseService,
                                                                                          workflowService,
                                                                                          autoFunctionsManager);
                        edsSetupTabControlViewModel = new EdsSetupTabControlViewModel(microscopeManager, tileLayer, 
                            tileLayerDataCache, acquisitionJobDirector, processingJobDirector, dialogFactoryService, 
                            dialogService, licenseService, elementColorsService);
                    }
                    else
                    {
                        this.tileSetEditViewModel = null;
                        this.tileSetAutofunctionsViewModel = null;
                        this.edsSetupTabControlViewModel = null;
                    }

                    // The lambda reads the view model fields when it runs on the dispatcher, so it
                    // binds whichever models are current then, while disposal uses the instances
                    // captured before the swap.
                    this.dispatcherService.BeginInvoke(() =>
                    {
                        // One edit view model backs the basic, advanced and focus option controls.
                        this.tileSetControl.DataContext = this.tileSetEditViewModel;
                        this.tileSetAdvancedEditControl.DataContext = this.tileSetEditViewModel;
                        this.tileSetAutoFunctionsView.DataContext = tileSetAutofunctionsViewModel;
                        this.tileSetFocusOptionsControl.DataContext = this.tileSetEditViewModel;
                        this.edsSetupTabControl.DataContext = this.edsSetupTabControlViewModel;

                        // Disposal happens after rebinding, so no control still has a disposed
                        // model as its DataContext.
                        if (oldViewModel != null)
                        {
                            oldViewModel.Dispose();
                        }
                        
                        if (oldAFViewModel != null)
                        {
                            oldAFViewModel.Dispose();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Stores the whole settings object on any property change, whichever property raised it.
        /// </summary>
        private void pluginSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            configurationProvider.StoreSettings(PluginGuidHolder.Guid, phenomSettings);
        }

        /// <summary>
        /// Sets the event's Angle to null while a microscope manager exists and reports itself
        /// connected; in every other case, including the offline branch, the angle is left
        /// unchanged.
        /// </summary>
        private void ViewerService_PreviewRotationAngle(object sender, PreviewViewerRotationEventArgs e)
        {
            if (this.microscopeManager != null && this.microscopeManager.IsConnected)
            {
                e.Angle = null;
            }
        }

        /// <summary>
        /// Puts this plugin's tile layer manager into the parameters before the host layers service
        /// creates the layer; in the offline branch that manager was built with a null microscope
        /// manager.
        /// </summary>
        private ITileLayer CreateTileLayerHandler(TileLayerCreationParameters parameters)
        {
            parameters.TileLayerManager = tileLayerManager;
            return layersManagerService.CreateNewTileLayer(parameters);
        }

        /// <summary>
        /// Copies a tile layer along with its cached acquisition parameters. The source parameters
        /// are fetched or created first and their Hfw is set from the source layer's TileHfw in
        /// meters, so the value passed to CopyFrom matches the layer. The layer itself is copied by
        /// the layers service, scan rotation and auto histogram equalization are carried over, and
        /// the new layer's parameters are then filled from the source according to
        /// ParameterCopyOptions.
        /// </summary>
        private ITileLayer CreateTileLayerCopyHandler(TileCopyParameters parameters, ITileLayer tileLayerToCopy)
        {
            var sourceTilesetParameters = tileLayerDataCache.GetOrCreateParameters(tileLayerToCopy);
            sourceTilesetParameters.Hfw = tileLayerToCopy.TileHfw.Meters;
            var newTileLayer = layersManagerService.CopyTileLayer(parameters.Name,
                parameters.TargetGroup, parameters.Position, tileLayerToCopy);
            newTileLayer.ScanRotation = tileLayerToCopy.ScanRotation;
            newTileLayer.AutoHistogramEqualization = tileLayerToCopy.AutoHistogramEqualization;
            var newTilesetParameters = tileLayerDataCache.GetOrCreateParameters(newTileLayer);
            newTilesetParameters.CopyFrom(sourceTilesetParameters, parameters.ParameterCopyOptions);
            return newTileLayer;
        }
    }
}
