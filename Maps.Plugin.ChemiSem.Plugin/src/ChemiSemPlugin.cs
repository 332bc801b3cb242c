/*
 * Wires the ChemiSEM EDS feature into the host as a plugin factory. Initialize takes host services
 * from the service locator, reads appSettings switches and the stored settings, then computes
 * three gates (Active, ChemiSemEnabled, ChemiSemOnline). Those gates decide which EDS services are
 * built, which hooks are registered with SemApi and which UI controls are added. Objects kept in
 * pluginList are handed back to the host through GetService and GetServices. The
 * CurrentLayerChanged handler rebuilds the EDS tab view model on the dispatcher for each new
 * selection, and Close unhooks handlers and disposes the acquisition and analysis services.
 */
using Rendario.Applications.Perseus.Interfaces;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Maps.Common.PerseusBase;
using Maps.Licensing.Interfaces;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Estimations;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.SemAPI_injectables;
using Maps.Plugin.ChemiSem.Manager.Templates;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.ChemiSem.ViewModels;
using Maps.Plugin.ChemiSem.ViewModels.AnalyticsPopUp;
using Maps.Plugin.ChemiSem.ViewModels.Utils;
using Maps.Plugin.ChemiSem.ViewModels.Utils.Implementations;
using Maps.Plugin.ChemiSem.Views;
using Maps.Plugin.ChemiSem.Views.AnalyticsPopUp;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ViewLookupService;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;
using SystemInterface.IO;
using SystemWrapper.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Reflection;
using DirectoryWrap = SystemWrapper.IO.DirectoryWrap;

namespace Maps.Plugin.ChemiSem.Plugin
{
    /// <summary>
    /// InheritedExport makes MEF export this class, and any subclass, under IPluginFactory, so the
    /// host discovers it through composition.
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    public class ChemiSemPlugin : IPluginFactory
    {
        /// <summary>
        /// Fetched first in Initialize and shared with the statistics service, disk space
        /// estimation, status bar and EDS tab view models.
        /// </summary>
        private IJobDirector jobDirector;

        private ISelectionService selectionService;
        private IDispatcherService dispatcherService;
        private IViewLookupService viewLookupService;
        private IConfigurationProvider configurationProvider;
        private ILicenseService licenseService;
        private ILayerLockService layerLockService;
        private IMixedLoggingService loggingService;
        private IAcquisitionJobDirector acquisitionJobDirector;
        private IProcessingJobDirector processingJobDirector;
        private IDialogFactoryService dialogFactoryService;
        private IDialogService dialogService;
        private IConfigurationProvider configurationService;
        /// <summary>
        /// Keyed by this plugin's Guid; the single instance is shared by the parameters provider,
        /// pyramid estimator, statistics service, acquisition info and status bar, so all of them
        /// work on the same cached parameters.
        /// </summary>
        private ITileLayerDataCache<EdsParameters> tileLayerDataCache;

        private ILayersManagerService layersManagerService;
        private ITranslationService translationService;

        private IEdsSpaceEstimateProvider spaceEstimator;
        private IEdsTimeEstimateProvider timeEstimateProvider;
        private IEdsStatisticsService edsStatisticsService;

        private IEdsParametersProvider edsParametersProvider;
        private IProjectService projectService;
        private IProjectManagerService projectManagerService;
        private IDebouncer debouncer;
        private ChemiSemProjectSettingsHolder projectSettingsHolder;
        private ChemiSemSettings chemiSemSettings;
        private ChemiSemTileLayerManager tileLayerManager;
        private IEdsChannelsManager edsChannelsManager;
        private IEdsAcquisitionService edsAcquisitionService;
        private IEdsAnalysisService edsAnalysisService;
        private ChemiSemTileLayerValidation tileLayerValidation;
        /// <summary>
        /// Created only when the EDS tab is added; otherwise it stays null, and the selection
        /// handler checks for that.
        /// </summary>
        private TileSetEdsTabControl tileSetEdsTabControl;
        /// <summary>
        /// Objects handed to the host through GetService and GetServices; insertion order matters
        /// because GetService returns the first match.
        /// </summary>
        private readonly List<object> pluginList = new List<object>();
        /// <summary>
        /// Serialises overlapping CurrentLayerChanged callbacks while they read the selection and
        /// queue the UI update.
        /// </summary>
        private readonly object tileSetSyncObject = new object();
        /// <summary>
        /// Needs both the ChemiSEM and the EDS license options activated; both are asked of the
        /// license service on every read rather than cached.
        /// </summary>
        private bool IsLicensed
        {
            get
            {
                return licenseService.GetLicense(LicenseOptionName.ChemiSemLicence).IsActivated &&
                        licenseService.GetLicense(LicenseOptionName.Eds).IsActivated;
            }
        }

        /// <summary>
        /// Read only by InitializeSettings, to choose the constructor argument for newly created
        /// settings.
        /// </summary>
        private bool IsMineralogySystem
        {
            get { return licenseService.GetLicense(LicenseOptionName.MineralogySystem).IsActivated;
            }
        }

        /// <summary>
        /// True only when the plugin is active, licensed and not running in the offline viewer;
        /// gates creation of analysis, processing and SemApi hooks.
        /// </summary>
        private bool ChemiSemEnabled { get; set; }
        /// <summary>
        /// ChemiSemEnabled plus an SEM microscope manager; only then is an acquisition service
        /// built and acquisition hooks registered.
        /// </summary>
        private bool ChemiSemOnline { get; set; }

        #region IPluginFactory Members

        public string DisplayName
        {
            get { return "ChemiSEM"; }
        }

        /// <summary>
        /// Set once in Initialize, from the config override when present, otherwise from the stored
        /// settings.
        /// </summary>
        public bool Active { get; private set; }

        /// <summary>
        /// Taken from the assembly that contains this code, so it follows that assembly's version
        /// attribute.
        /// </summary>
        public Version Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }

        public Guid PluginGuid
        {
            get { return PluginGuidsHolder.Guid;}
        }

        /// <summary>
        /// The plugin supplies no default application state.
        /// </summary>
        public IApplicationState DefaultState
        {
            get { return null; }
        }

        /// <summary>
        /// Null when the config has no Online key, which lets the stored setting decide Active.
        /// </summary>
        private bool? EnabledInConfig { get; set; }
        private bool UseEdsSimulation { get; set; }
        private bool UseAnalysisSimulation { get; set; }
        private bool EnableQuantDataOnStitchedLayers { get; set; }
        private bool EnableDiagnosticLogging { get; set; }

        /// <summary>
        /// Counts per second passed to the space estimate calculator; 400000 when the config omits
        /// the key.
        /// </summary>
        private long DetectorThroughput { get; set; }


        /// <summary>
        /// Builds the whole plugin object graph in a fixed order, and the host must call it before
        /// other members are used. Later methods read the fields assigned here, and Close copes
        /// with services that were never created because a gate was false.
        /// </summary>
        public void Initialize(IServiceLocator serviceFactory)
        {
            jobDirector = serviceFactory.GetService<IJobDirector>();

            // Needs only the Guid and the locator, and must exist before the parameters provider,
            // estimators and statistics service below receive it.
            tileLayerDataCache = new TileLayerDataCache<EdsParameters>(PluginGuid, serviceFactory);

            selectionService = serviceFactory.GetService<ISelectionService>();
            dispatcherService = serviceFactory.GetService<IDispatcherService>();
            viewLookupService = serviceFactory.GetService<IViewLookupService>();
            configurationProvider = serviceFactory.GetService<IConfigurationProvider>();
            licenseService = serviceFactory.GetService<ILicenseService>();
            loggingService = serviceFactory.GetService<IMixedLoggingService>();
            layerLockService = serviceFactory.GetService<ILayerLockService>();

            acquisitionJobDirector = serviceFactory.GetService<IAcquisitionJobDirector>();
            processingJobDirector = serviceFactory.GetService<IProcessingJobDirector>();
            dialogFactoryService = serviceFactory.GetService<IDialogFactoryService>();
            dialogService = serviceFactory.GetService<IDialogService>();
            layersManagerService = serviceFactory.GetService<ILayersManagerService>();
            translationService = serviceFactory.GetService<ITranslationService>();

            configurationService = serviceFactory.GetService<IConfigurationProvider>();

            projectService = serviceFactory.GetService<IProjectService>();
            projectManagerService = serviceFactory.GetService<IProjectManagerService>();

            ITileSetTemplatesService tileSetTemplatesService = serviceFactory.GetService<ITileSetTemplatesService>();
            IApplicationService applicationService = serviceFactory.GetService<IApplicationService>();
            IAddJobEngineService addJobEngineService = serviceFactory.GetService<IAddJobEngineService>();
            IImageDataService imageDataService = serviceFactory.GetService<IImageDataService>();
            var uiPopulationService = serviceFactory.GetService<IUIPopulationService>();

            // Runs after the service lookups because it logs through loggingService;
            // InitializeSettings needs configurationProvider and licenseService, and Active below
            // needs the settings it loads.
            ReadCongiguration();

            InitializeSettings();

            // Example: Online=false in the config gives Active false even when the stored settings
            // are enabled; with no Online key, EnabledInConfig is null and
            // chemiSemSettings.Enabled decides.
            Active = EnabledInConfig ?? chemiSemSettings.Enabled;


            // Example: licensed and active inside the offline viewer gives ChemiSemEnabled false,
            // so the else branch below builds a tile layer manager without acquisition.
            ChemiSemEnabled = Active && IsLicensed && !applicationService.IsOfflineViewer;
            
            // Only a manager whose PluginGuid matches the SEM plugin counts; FirstOrDefault yields
            // null when none is registered, which keeps ChemiSemOnline false.
            IMicroscopeManager microscopeManager = serviceFactory
                .GetServices<IMicroscopeManager>()
                .FirstOrDefault(mm => mm.PluginGuid == PluginGuidsHolder.SemPluginGuid);
            ChemiSemOnline = ChemiSemEnabled && microscopeManager != null;


            // Logs each input of the gates so the plugin's resulting state can be explained from
            // the log.
            loggingService.LogInfo(typeof(ChemiSemPlugin), $"ChemiSem enabled: {ChemiSemOnline} (IsLicensed = {IsLicensed}, OfflineVIewer = {applicationService.IsOfflineViewer}, SEM manager found = {microscopeManager != null})" +
                $"\r\nActive: {Active}\r\nEnabledInCofig: {EnabledInConfig}");
            projectSettingsHolder = new ChemiSemProjectSettingsHolder(applicationService, configurationProvider);
            // Depends on licensing alone, so the settings tab appears even while Active is false.
            if (IsLicensed)
            {
                ChemiSemSettingsViewModel chemiSemSettingsViewModel = new ChemiSemSettingsViewModel(chemiSemSettings);

                uiPopulationService.AddControl(new SettingsTabControlPlugin(new ChemiSemSettingsView { DataContext = chemiSemSettingsViewModel },
                                                                            PluginGuid, "SettingsTab.ChemiSem", chemiSemSettingsViewModel));
            }

            // && binds tighter than ||, so the selection handler and EDS tab are set up when
            // licensed and active, or in the offline viewer regardless of licensing.
            if (IsLicensed && Active || applicationService.IsOfflineViewer)
            {
                selectionService.CurrentLayerChanged += selectionService_CurrentLayerChanged;

                tileSetEdsTabControl = new TileSetEdsTabControl();
                uiPopulationService.AddControl(new TileSetEdsTabControlPlugin(tileSetEdsTabControl,
                    translationService.Translate("ChemiSem.EdsTab.Header")));
            }

            // IO wrappers are created once and passed to the storage, acquisition, normalisation
            // and processing services in place of static IO calls.
            var path = new PathWrap();
            var directory = new DirectoryWrap();
            var file = new FileWrap();
            var driveInfoWrap = new Maps.Plugin.ChemiSem.Manager.Utils.DriveInfoWrap();

            // The services from here to the gate check are built whatever the gates, because the
            // tile layer manager in both branches and the EDS tab view model depend on them.
            debouncer = new Debouncer(projectService);
            edsParametersProvider = new EdsParametersProvider(tileLayerDataCache, layersManagerService);
            var edsPyramidEstimator = new EdsPyramidEstimator(layersManagerService, tileLayerDataCache);

            IEdsDataStorageService edsDataStorageService = new EdsDataStorageService(
                configurationProvider, path, directory, file, loggingService, layersManagerService);
            edsStatisticsService = new EdsStatisticsService(tileLayerDataCache, edsDataStorageService,
                                                            edsPyramidEstimator, jobDirector, loggingService, layersManagerService);


            // Uses DetectorThroughput, so it must follow ReadCongiguration.
            var spaceEstimateCalculator = new EdsSpaceEstimateCalculator(edsPyramidEstimator, DetectorThroughput);
            spaceEstimator = new EdsSpaceEstimateProvider(edsStatisticsService, spaceEstimateCalculator);
            var elementColorProvider = new ElementColorProvider();

            edsChannelsManager = new EdsChannelsManager(elementColorProvider, layersManagerService,
                                                        loggingService);

            // Everything in this branch needs a licensed, active, non-offline host; the analysis
            // service and reprocessing engine are built even without a microscope, while
            // acquisition parts wait for ChemiSemOnline.
            if (ChemiSemEnabled)
            {
                ChemiSemSalLogger.InitializeLogging(loggingService, EnableDiagnosticLogging);

                // The UseAnalysisSimulation config switch (false by default) selects a simulated
                // analysis service instead of the online one.
                if (UseAnalysisSimulation)
                {
                    edsAnalysisService = new SimulatedEdsAnalysisService(loggingService);
                }
                else
                {
                    edsAnalysisService = OnlineEdsAnalysisService.CreateOnlineEdsAnalysisService(loggingService);
                }

                // Without an SEM manager, edsAcquisitionService stays null: the tile layer manager
                // and status bar receive null, no acquisition actions are built, and Close skips
                // its disposal.
                if (ChemiSemOnline)
                {
                    if (UseEdsSimulation)
                    {
                        edsAcquisitionService = new SimulatedEdsAcquisitionService(edsDataStorageService,
                                                                                   loggingService,
                                                                                   edsStatisticsService,
                                                                                   path, directory, file,
                                                                                   driveInfoWrap);
                    }
                    else
                    {
                        edsAcquisitionService = OnlineEdsAcquisitionService
                            .CreateOnlineEdsAcquisitionService(
                                    edsDataStorageService, loggingService, edsStatisticsService, path, directory, 
                                    file, driveInfoWrap);
                    }
                }

                IOpenCVUtils openCVUtils = new OpenCVUtils(loggingService);
                IThreadPoolWrapper threadPoolWrapper = new ThreadPoolWrapper();

                timeEstimateProvider = new EdsTimeEstimateProvider();

                // One normalisation data service is shared by concentration, tile processing,
                // reprocessing and acquisition processing, so all of them read the same stored
                // normalisation data.
                ITileSetNormalizationDataService ptzDataService = new TileSetNormalizationDataService(edsDataStorageService, file, path, edsChannelsManager, loggingService);
                
                var elementConcentrationService = new ElementConcentrationService(ptzDataService, edsChannelsManager, loggingService);

                IEdsTileProcessing edsTileProcessing =
                    new EdsTileProcessing(edsDataStorageService,
                                          ptzDataService,
                                          edsAnalysisService, edsChannelsManager, imageDataService,
                                          openCVUtils,
                                          edsStatisticsService, path, file, loggingService);

                // In the enabled-but-not-online case edsAcquisitionService is still null here.
                tileLayerManager = new ChemiSemTileLayerManager(
                    layersManagerService, 
                    edsAcquisitionService, 
                    edsChannelsManager, 
                    edsDataStorageService, 
                    edsParametersProvider, 
                    directory, path, loggingService);
                // These three SemApi hooks (copy handling, disk space estimation, acquisition
                // info) are registered whenever ChemiSEM is enabled, with or without a microscope.
                SemApi.Current.ExternalActionService.RegisterExternalTileSetCopyHandler(
                    new ChemiSemTileLayerCopyHandler(tileLayerManager));
                SemApi.Current.ExternalDiskSpaceEstimationService.RegisterExternalDiscSpaceEstimation
                    (new ChemiSemDiscSpaceEstimation(spaceEstimator, edsParametersProvider, jobDirector));

                SemApi.Current.ExternalAcquisitionInfoService.RegisterExternalAcquisitionInfo
                    (new ChemiSemAcquisitionInfo(tileLayerDataCache));


                // Reprocessing runs as a job engine added to the host, reusing the tile
                // processing, storage and normalisation services built above.
                addJobEngineService.AddJobEngine(new EdsReprocessingJobEngine(
                    edsTileProcessing, 
                    edsDataStorageService, 
                    ptzDataService, 
                    edsChannelsManager, 
                    elementColorProvider, 
                    edsParametersProvider,
                    layersManagerService, 
                    loggingService,
                    edsStatisticsService,
                    threadPoolWrapper));

                // Appended before the tile layer manager, so GetService returns these first when a
                // requested type matches more than one object.
                pluginList.Add(new EdsReprocessingJobManager(configurationProvider, layersManagerService));
                pluginList.Add(new ChemiSemExternalTemplateManager(loggingService,tileSetTemplatesService, 
                    edsParametersProvider));
                // The status bar view model gets the shared services plus the
                // EnableQuantDataOnStitchedLayers switch from the config.
                uiPopulationService.AddControl(new StatusBarControl(
                                                   new EdsStatusBarView
                                                   {
                                                       DataContext =
                                                           new EdsStatusViewModel(elementConcentrationService, tileLayerDataCache, processingJobDirector, 
                                                                                  layersManagerService, edsAcquisitionService, 
                                                                                  edsStatisticsService,
                                                                                  translationService,
                                                                                  edsTileProcessing,
                                                                                  dispatcherService,
                                                                                  edsChannelsManager,
                                                                                  loggingService,
                                                                                  selectionService,
                                                                                  jobDirector,
                                                                                  debouncer,
                                                                                  EnableQuantDataOnStitchedLayers)
                                                   }));
                // Acquisition-driving hooks exist only with a live SEM manager.
                // tileLayerValidation is assigned only here, so in every other case the EDS tab
                // view model receives null for it.
                if (ChemiSemOnline)
                {
                    // Fetched only here, because the acquisition actions are its sole user.
                    var semService = serviceFactory.GetService<ISemManager>();
                    tileLayerValidation = new ChemiSemTileLayerValidation(tileLayerManager, edsParametersProvider);
                    IEdsAcquisitionProcessingService edsAcquisitionProcessingService 
                        = new SimpleAcquisitionEdsProcessingService(edsTileProcessing, edsChannelsManager, ptzDataService, loggingService);
                    IExternalAcquisitionActions externalAcquisitionActions = new EdsAcquisitionActions(
                        edsAcquisitionService, edsAcquisitionProcessingService, semService, processingJobDirector, edsDataStorageService,
                        ptzDataService, edsParametersProvider, layersManagerService, loggingService, edsStatisticsService);

                    SemApi.Current.ExternalTileSetValidationService
                        .RegisterExternalTileSetValidation(tileLayerValidation);
                    SemApi.Current.ExternalActionService.RegisterExternalAcquisitionActions(externalAcquisitionActions);

                    SemApi.Current.ExternalTimeEstimationService.RegisterExternalTileTimeEstimation(
                        new ChemiSemTileTimeEstimation(timeEstimateProvider, tileLayerManager, edsParametersProvider, selectionService));

                    uiPopulationService.AddControl(
                        new Control_plugins.TileSetTemplateControlPlugin(processingJobDirector, dialogService, 
                            dialogFactoryService, edsParametersProvider, loggingService, dispatcherService, selectionService));
                }
            }
            else
            {
                // Built with a null acquisition service so the selection handler always has a
                // tileLayerManager to ask CanServe, for example in the offline viewer.
                tileLayerManager = new ChemiSemTileLayerManager(layersManagerService, null, edsChannelsManager, 
                    edsDataStorageService, edsParametersProvider, directory, path, loggingService);
                // No services should be registered, as things will be exposed when they shouldn't. But UI should somehow inform a user what is wrong
            }
            // Added in every case, so GetService can always return the tile layer manager.
            pluginList.Add(tileLayerManager);
        }


        /// <summary>
        /// Opens the .config file of the assembly holding ChemiSemSettings, not the host
        /// executable's. bool.Parse and long.Parse throw on values that are not true/false or a
        /// number, which ends Initialize with an exception.
        /// </summary>
        private void ReadCongiguration()
        {
            AppSettingsSection appSettings = (AppSettingsSection)ConfigurationManager.OpenExeConfiguration(typeof(ChemiSemSettings).Assembly.Location)
                                                    .GetSection("appSettings");
            // Unlike the other keys, an absent Online key leaves EnabledInConfig null instead of
            // setting a default.
            string onlineValue = appSettings.Settings["Online"]?.Value;
            if (onlineValue != null)
            {
                EnabledInConfig = bool.Parse(onlineValue);
            }

            string usedEds = appSettings.Settings["UseEdsSimulation"]?.Value;
            if (usedEds != null)
            {
                UseEdsSimulation = bool.Parse(usedEds);
            }
            else
            {
                UseEdsSimulation = false;
            }

            string usedAnalysis = appSettings.Settings["UseAnalysisSimulation"]?.Value;
            if (usedAnalysis != null)
            {
                UseAnalysisSimulation = bool.Parse(usedAnalysis);
            }
            else
            {
                UseAnalysisSimulation = false;
            }

            // Example: DetectorThroughput=250000 yields 250000; an absent key logs a warning and
            // falls back to 400000.
            string value = appSettings.Settings["DetectorThroughput"]?.Value;
            if (value != null)
            {
                DetectorThroughput = long.Parse(value);
            }
            else
            {
                loggingService.LogWarning(typeof(ChemiSemPlugin),
                    "No DetectorThroughput value set in ChemiSem plugin config. Using default value of 400000 counts/s");
                DetectorThroughput = 400000;
            }

            // Passed to ChemiSemSalLogger.InitializeLogging when ChemiSEM is enabled.
            string enableDiagnosticLogging = appSettings.Settings["EnableDiagnosticLogging"]?.Value;
            if (enableDiagnosticLogging != null)
            {
                EnableDiagnosticLogging = bool.Parse(enableDiagnosticLogging);
            }
            else
            {
                EnableDiagnosticLogging = false;
            }

            // Forwarded only to the status bar view model.
            string enableQuantDataOnStitchedLayers = appSettings.Settings["EnableQuantDataOnStitchedLayers"]?.Value;
            if (enableQuantDataOnStitchedLayers != null)
            {
                EnableQuantDataOnStitchedLayers = bool.Parse(enableQuantDataOnStitchedLayers);
            }
            else
            {
                EnableQuantDataOnStitchedLayers = false;
            }
        }

        #endregion

        /// <summary>
        /// Registers the plugin's settings section, then loads the stored settings or creates them;
        /// on first run the defaults are stored at once so later loads find them.
        /// </summary>
        private void InitializeSettings()
        {
            configurationProvider.Register(PluginGuidsHolder.Guid, "ChemiSem");

            chemiSemSettings = configurationProvider.GetSettings<ChemiSemSettings>(PluginGuidsHolder.Guid);

            if (chemiSemSettings == null)
            {
                // The argument is true unless this is a mineralogy system with neither an internal
                // nor a trial license. Example: a mineralogy system with a trial license gives
                // true; one with neither gives false.
                chemiSemSettings = new ChemiSemSettings(!IsMineralogySystem || licenseService.IsInternal || licenseService.IsTrialLicense);
                configurationProvider.StoreSettings(PluginGuidsHolder.Guid, chemiSemSettings);
            }

            // Subscribed after the defaults are stored, so only later edits trigger the persisting
            // handler.
            chemiSemSettings.PropertyChanged += ChemiSemSettings_PropertyChanged;
        }

        /// <summary>
        /// Stores the whole settings object on every property change; the sender and property name
        /// are not read.
        /// </summary>
        private void ChemiSemSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            configurationProvider.StoreSettings(PluginGuidsHolder.Guid, chemiSemSettings);
        }


        #region IPluginDescriptor Members

        /// <summary>
        /// Unhooks both event handlers before disposing, so no late callback reaches a disposed
        /// service; each field is checked because Initialize may not have assigned it.
        /// </summary>
        public void Close()
        {
            if (chemiSemSettings != null)
            {
                chemiSemSettings.PropertyChanged -= ChemiSemSettings_PropertyChanged;
            }
            if (selectionService != null)
            {
                selectionService.CurrentLayerChanged -= selectionService_CurrentLayerChanged;
            }

            // Null-conditional because the acquisition service exists only when online and the
            // analysis service only when enabled.
            edsAcquisitionService?.Dispose();
            edsAnalysisService?.Dispose();
        }

        /// <summary>
        /// Swaps the EDS tab's view model to match the newly selected layer, disposing the previous
        /// one.
        /// </summary>
        private void selectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            lock (tileSetSyncObject)
            {
                // as yields null when nothing is selected or the selection is not a tile layer;
                // that null is passed to CanServe as is.
                var selectedLayer = selectionService.CurrentLayer as ITileLayer;
                if (tileSetEdsTabControl != null)
                {
                    // BeginInvoke queues the update on the UI thread and returns at once, so the
                    // lock covers only reading the selection and queuing; the lambda runs later
                    // outside it, with selectedLayer captured for this call.
                    dispatcherService.BeginInvoke(() =>
                                                  {
                                                      var oldTileSetViewModel = tileSetEdsTabControl.DataContext as TileSetEdsTabViewModel;
                                                      TileSetEdsTabViewModel tileSetEdsTabViewModel = null;
                                                      // If the manager cannot serve the layer, the new
                                                      // view model stays null and the tab gets no data
                                                      // context.
                                                      if (tileLayerManager.CanServe(selectedLayer))
                                                      {
                                                          tileSetEdsTabViewModel = new TileSetEdsTabViewModel(
                                                              selectedLayer,
                                                              acquisitionJobDirector,
                                                              processingJobDirector,
                                                              edsChannelsManager,
                                                              tileLayerValidation,
                                                              layerLockService,
                                                              loggingService,
                                                              dialogService,
                                                              dialogFactoryService,
                                                              dispatcherService,
                                                              translationService,
                                                              tileLayerManager,
                                                              edsParametersProvider, 
                                                              edsStatisticsService,
                                                              spaceEstimator,
                                                              jobDirector,
                                                              debouncer,
                                                              ChemiSemEnabled,
                                                              ChemiSemOnline);
                                                      }
                                                      // Clearing first makes the control drop the old
                                                      // model before that model is disposed below.
                                                      tileSetEdsTabControl.DataContext = null;
                                                      tileSetEdsTabControl.DataContext = tileSetEdsTabViewModel;
                                                      oldTileSetViewModel?.Dispose();
                                                  });
                }
            }
        }


        #endregion

        #region IServiceLocator Members

        /// <summary>
        /// Scans pluginList in insertion order and returns the first object assignable to T, or
        /// null when none is.
        /// </summary>
        public T GetService<T>() where T : class
        {
            foreach (object obj in pluginList)
            {
                if (obj is T)
                {
                    return obj as T;
                }
            }

            return null;
        }

        #endregion

        #region IServiceEnumerator Members

        /// <summary>
        /// Returns every object assignable to T in insertion order as a new list, empty when none
        /// match.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class
        {
            var collection = new List<T>();
            foreach (object obj in pluginList)
            {
                if (obj is T)
                {
                    collection.Add(obj as T);
                }
            }

            return collection;
        }

        #endregion

        #region IWorkflowFactory Members

        /// <summary>
        /// Contributes no workflows; each call returns a new empty list.
        /// </summary>
        public IList<IWorkflow> GetWorkflows()
        {
            return new List<IWorkflow>();
        }

        public void InitializeWorkflows(IWorkflowCreator creator)
        {
        }


        #endregion

        /// <summary>
        /// Both dependency lists contain only the SEM plugin's Guid and are built anew on each
        /// read.
        /// </summary>
        public IList<Guid> PluginDependencies
        {
            get
            {
                return new List<Guid> { PluginGuidsHolder.SemPluginGuid};
            }
        }

        public IList<Guid> InitializationDependencies
        {
            get
            {
                return new List<Guid> { PluginGuidsHolder.SemPluginGuid };
            }
        }
    }

    /// <summary>
    /// Wraps the EDS status bar view so the host can place it, reporting this plugin's Guid as
    /// owner.
    /// </summary>
    public class StatusBarControl : IStatusBarControl
    {
        public System.Windows.Controls.Control Control { get; }

        public Guid PluginGuid
        {
            get { return PluginGuidsHolder.Guid; }
        }

        public StatusBarControl(System.Windows.Controls.Control control)
        {
            Control = control;
        }
    }

    /// <summary>
    /// Hosts the EDS tab in the tile layer editor under a translated header; the control itself is
    /// shared and its data context is swapped by the selection handler.
    /// </summary>
    internal class TileSetEdsTabControlPlugin : ITileLayerEditControl
    {
        public System.Windows.Controls.Control Control { get; private set; }

        public Guid PluginGuid
        {
            get { return PluginGuidsHolder.Guid; }
        }

        public string HeaderImageResourceString
        {
            get { return "experiment.spectrum.32x.img";}
        }

        public string Header { get; private set; }
        public int RequestedPositionInUi { get { return 90; } }

        public TileSetEdsTabControlPlugin(System.Windows.Controls.Control control, string header)
        {
            Control = control;
            Header = header;
        }

        /// <summary>
        /// Offers the EDS tab only for layers whose PluginGuid is the SEM plugin's.
        /// </summary>
        public bool CanServe(ITileLayer layer)
        {
            return layer.PluginGuid == PluginGuidsHolder.SemPluginGuid;
        }
    }
}
