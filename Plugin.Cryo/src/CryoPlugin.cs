/*
 * Serves as the host-facing entry point of a cryo sample-preparation plugin: Initialize resolves
 * host services, builds the layer, site and annotation managers, registers controls, menus and
 * settings, and wires event handlers. Stored settings and the license set how much is switched on:
 * Enabled gates the context menu, toolbar and layer action panel, while Active, which is Enabled
 * plus an SEM or TEM manager, gates the action toolbar, directory watching, stage move
 * restrictions and a named-pipe bridge service. Layer selection changes go through the
 * CurrentAnnotation setter, which swaps the per-layer view model and pushes it to the controls on
 * the dispatcher. Settings are persisted on every property change, which also re-evaluates
 * directory watching and move restrictions. Close shuts down the bridge, stops watching and drops
 * the settings, selection and project subscriptions, and the class also answers service lookups
 * over the objects it collected in Initialize.
 */
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Plugin.Cryo.Manager;
using Plugin.Cryo.ViewModels;
using Plugin.Cryo.Views;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.ViewLookupService;
using Rendario.Types;
using System;
using System.ComponentModel;
using System.ServiceModel;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Plugin.Cryo
{
    /// <summary>
    /// InheritedExport makes this type and any subclass discoverable by MEF as an IPluginFactory,
    /// and Export also lets it be imported by its concrete type.
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    [Export(typeof(CryoPlugin))]
    public class CryoPlugin : IPluginFactory, IServiceLocator, IPluginDescriptor, IWorkflowFactory, IPluginDependencies
    {
        /// <summary>
        /// Backing store for GetService and GetServices; it is filled only during Initialize, so
        /// lookups made before that return null or an empty list.
        /// </summary>
        List<object> pluginList = new List<object>();
        private IServiceLocator serviceFactory;
        private IDispatcherService dispatcherService;
        private ISelectionService selectionService;
        private ILayersManagerService layersManagerService;
        private ILayerActionPanelService layerActionPanelService;
        private IViewerService viewerService;
        private ISemManager semManager;
        private ITemMicroscopeManager temManager;
        private IDirectoryWatcherService watcherService;
        private IConfigurationProvider configurationProvider;
        private IDialogService dialogService;
        private IDataStorageService dataStorageService;
        private IApplicationService applicationService;
        private ISystemLockService systemLockService;
        private IDirectoryWatcher directoryWatcher;
        private CryoSettings cryoSettings;
        private CryoProjectSettingsHolder projectSettingsHolder;
        private ILayerActionList layerActionList;
        private SiteAnnotationManager siteManager;
        private SiteControl siteControl;
        private CryoLayerControl cryoLayerControl;
        private TimelineControl timelineControl;
        private SiteViewModel siteViewModel;
        private ViewerContextMenuViewModel viewerContextMenuViewModel;
        private MainMenuViewModel mainMenuViewModel;
        private PluginMainMenuViewModel pluginMenuViewModel;
        private LayerActionToolbarControl layerActionToolbarControl;
        /// <summary>
        /// Lock object for currentAnnotation and for the view model swap in the CurrentAnnotation
        /// setter, so a reader never sees a half-replaced selection.
        /// </summary>
        private readonly object currentLayerSyncObject = new object();
        private IAnnotationLayer currentAnnotation;
        /// <summary>
        /// The move constraint and stage lock are created only when an SEM manager exists;
        /// UpdateMoveRestriction also checks semManager before touching them.
        /// </summary>
        private IflmMoveConstraint iflmMoveConstraint;
        private IflmStageLock iflmStageLock;
        private CryoLayerManager cryoLayerManager;
        /// <summary>
        /// Parameters of the selected cryo layer; its PropertyChanged is subscribed so the layer
        /// action list can be refreshed when they change.
        /// </summary>
        private CryoLayerParameters currentSiteParameters;
        /// <summary>
        /// View model for the Cryo and FibCryo layer panel; it is disposed whenever the selection
        /// changes.
        /// </summary>
        private CryoLayerViewModel leftPanelDatacontext;
        private LamellaSiteReader lamellaSiteReader;

        private ServiceHost host;
        private AutoTemBridge.Service.AutoTemBridgeService autoTemBridgeService;
        /// <summary>
        /// Names of currently connected bridge clients, locked on every access. List semantics
        /// allow duplicates: a name that connects twice stays in the list until it has disconnected
        /// twice.
        /// </summary>
        readonly List<string> connectedClients = new List<string>();

        private static readonly Guid laPluginGuid = new Guid("{D0B29C3D-8C01-47DA-98AF-73E63E96B42F}");
        /// <summary>
        /// Matched as lower-case substrings of the connected microscope's model name by
        /// ContainsKnownCryoNames.
        /// </summary>
        private static readonly List<string> knownCryoNames = new List<string> { "aquilos", "krios", "arctica", "glacios", "tundra" };

        /// <summary>
        /// Initializes the plugin: resolves the services, registers the controls, menus and settings
        /// and sets up directory watching, stage restrictions and the bridge service.
        /// </summary>
        /// <param name="serviceFactory"></param>
        public void Initialize(IServiceLocator serviceFactory)
        {
            // Kept in a field because InitializeAutoTemBridge and the view models created later
            // resolve further services from it.
            this.serviceFactory = serviceFactory;

            dispatcherService = serviceFactory.GetService<IDispatcherService>();
            selectionService = serviceFactory.GetService<ISelectionService>();
            layersManagerService = serviceFactory.GetService<ILayersManagerService>();
            layerActionPanelService = serviceFactory.GetService<ILayerActionPanelService>();
            applicationService = serviceFactory.GetService<IApplicationService>();
            semManager = serviceFactory.GetService<ISemManager>();
            // Used only in this method to check whether the host runs without a microscope or in
            // "Offline" mode.
            var microscopeMgr = serviceFactory.GetService<IMicroscopeManager>();
            watcherService = serviceFactory.GetService<IDirectoryWatcherService>();
            configurationProvider = serviceFactory.GetService<IConfigurationProvider>();
            dialogService = serviceFactory.GetService<IDialogService>();
            dataStorageService = serviceFactory.GetService<IDataStorageService>();
            var licenseService = serviceFactory.GetService<Maps.Licensing.Interfaces.ILicenseService>();
            systemLockService = serviceFactory.GetService<ISystemLockService>();

            // init TEM fields
            temManager = serviceFactory.GetService<ITemMicroscopeManager>();
            // Read further down for EnableAutoTemImport, which decides whether the plugin main
            // menu is registered.
            CryoConfiguration cryoConfig = new CryoConfiguration();

            viewerService = serviceFactory.GetService<IViewerService>();

            // Both handlers are detached again in Close.
            applicationService.CurrentProjectChanged += ApplicationService_CurrentProjectChanged;
            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;

            // UI stuff
            var uiPopulationService = serviceFactory.GetService<IUIPopulationService>();
            // The three panels are created unconditionally; their DataContext is set later from
            // the CurrentAnnotation setter.
            siteControl = new SiteControl();
            cryoLayerControl = new CryoLayerControl();
            timelineControl = new TimelineControl();
            uiPopulationService.AddControl(new SiteControlPlugin("Lamella Site", siteControl, PluginGuid, 10));
            uiPopulationService.AddControl(new SiteControlPlugin("Cryo Marker", cryoLayerControl, PluginGuid, 10));
            uiPopulationService.AddControl(new SiteControlPlugin("Timeline", timelineControl, PluginGuid, 40));

            // Picks the first registered microscope manager that reports a connection; when none
            // is connected this is null and the auto-detection below yields false.
            var firstWithConnectionToGetModelName = serviceFactory.GetServices<IMicroscopeManager>().FirstOrDefault(x => x.IsConnected);

            // The plugin must be registered before its settings can be read; on first run nothing
            // is stored, so a default instance is created and stored at once.
            configurationProvider.Register(PluginGuidHolder.Guid, "Cryo");
            cryoSettings = configurationProvider.GetSettings<CryoSettings>(PluginGuidHolder.Guid);
            if (cryoSettings == null)
            {
                cryoSettings = new CryoSettings();
                configurationProvider.StoreSettings(PluginGuidHolder.Guid, cryoSettings);
            }

            // Subscribed before Enabled is assigned below, so those assignments, if they raise
            // PropertyChanged, are persisted through CryoSettings_PropertyChanged.
            cryoSettings.PropertyChanged += CryoSettings_PropertyChanged;

            // Auto-detection runs only while the user has never set Enabled; e.g. a connected
            // microscope whose model contains one of the known names in any case turns Enabled on.
            if (!cryoSettings.EnabledIsSet)
            {
                cryoSettings.Enabled = IsCryoEnabledMicroscope(firstWithConnectionToGetModelName);
            }

            // The license check runs after auto-detection and after any user choice, so a missing
            // license always forces Enabled to false.
            if (!licenseService.GetLicense(Maps.Licensing.Interfaces.LicenseOptionName.CryoTemPrep).IsActivated)
            {
                cryoSettings.Enabled = false;
            }

            // Added to pluginList so other consumers can obtain the project settings through
            // GetService.
            projectSettingsHolder = new CryoProjectSettingsHolder(applicationService, configurationProvider);
            pluginList.Add(projectSettingsHolder);

            // only create moveConstraint when we really have an sem manager
            if (semManager != null)
            {
                iflmMoveConstraint = new IflmMoveConstraint(semManager);
                iflmStageLock = new IflmStageLock(semManager);
            }

            // One cache instance is shared: the layer manager uses it directly and the site, ROI
            // and fiducial managers each get one of its parameter caches.
            var layerCache = new LayerDataCacheService(serviceFactory);
            cryoLayerManager = new CryoLayerManager(this.layersManagerService, layerCache);
            pluginList.Add(cryoLayerManager);

            siteManager = new SiteAnnotationManager(applicationService, layersManagerService, layerCache.SiteParametersCache,
                semManager, projectSettingsHolder);

            RoiAnnotationManager roiManager = new RoiAnnotationManager(layerCache.RoiParametersCache);

            FiducialAnnotationManager fiducialManager = new FiducialAnnotationManager(layerCache.FiducialParametersCache);
            // Added to pluginList so it can be found through this plugin's service lookup.
            var siteIconProvider = new SiteIconProvider(siteManager, cryoLayerManager);
            pluginList.Add(siteIconProvider);

            var zenvetoReader = serviceFactory.GetService<Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService.IZenvetoDataReaderService>();
            // Registered as a root reader on the data reader service, working through the shared
            // layer manager.
            lamellaSiteReader = new LamellaSiteReader(cryoLayerManager);
            zenvetoReader.RegisterRootReader(lamellaSiteReader);

            // It doesn't make sense to use CryoTemPrep without a connection.
            Active = cryoSettings.Enabled && (semManager != null || temManager != null);

            // add settings panel (without valid connection)
            bool showSemSettings = Active || semManager != null;
            // Without a microscope manager, or in "Offline" mode, the settings tab can still be
            // shown, independent of Active.
            bool showCryoCruncherSettings = microscopeMgr == null || microscopeMgr.CurrentMode == "Offline"; 
            if (showSemSettings || showCryoCruncherSettings)
            {
                // Only display this tab when not in viewer
                if (!applicationService.IsOfflineViewer && licenseService.GetLicense(Maps.Licensing.Interfaces.LicenseOptionName.CryoTemPrep).IsActivated)
                {
                    // The tab is built only outside the offline viewer and only with an activated
                    // license, even when the conditions above hold.
                    MicroscopeSettingsView microscopeSettingsView = new MicroscopeSettingsView();
                    MicroscopeSettingsViewModel microscopeSettingsViewModel = new MicroscopeSettingsViewModel(cryoSettings, dialogService);
                    microscopeSettingsView.DataContext = microscopeSettingsViewModel;
                    uiPopulationService.AddControl(new Maps.Plugins.ViewModels.SettingsTabControlPlugin(microscopeSettingsView, PluginGuid, "SettingsTab.Cryo", microscopeSettingsViewModel));
                }
            }

            // Menu registrations below are factories; each callback builds a fresh menu bound to
            // the shared view model.
            var popManager = serviceFactory.GetService<IMenuPopulationService>();

            // The viewer context menu and the lamella layer picker view depend only on Enabled, so
            // they also appear when no SEM or TEM manager is present.
            if (cryoSettings.Enabled)
            {
                viewerContextMenuViewModel = new ViewerContextMenuViewModel(applicationService, siteManager, roiManager, fiducialManager, cryoSettings, layersManagerService,
                                                            selectionService, dialogService, systemLockService, dispatcherService, semManager, projectSettingsHolder, cryoLayerManager, viewerService);

                popManager.RegisterMenuAddon("mainViewerContextMenu", PluginGuidHolder.Guid, (menuGuid) => { return new ViewerContextMenu { DataContext = viewerContextMenuViewModel }; });

                ViewLookupService.RegisterView<ViewModels.PickLamellaLayerViewModel>(() => new PickLamellaLayerView());
            }

            // Everything in this block needs Active, that is, Enabled plus at least one microscope
            // manager.
            if (Active)
            {
                // Angles dialog (Active)
                layerActionToolbarControl = new LayerActionToolbarControl();
                uiPopulationService.AddControl(new LayerActionControlPlugin(layerActionToolbarControl, PluginGuid));

                // Initialize directory watching
                if (cryoSettings.WatchActive)
                {
                    // Watching starts from the stored directory; later changes to WatchActive or
                    // WatchedDirectory are handled by CryoSettings_PropertyChanged.
                    StartWatchingDirectory(cryoSettings.WatchedDirectory);
                }

                viewerContextMenuViewModel = new ViewerContextMenuViewModel(applicationService, siteManager, roiManager, fiducialManager, cryoSettings, layersManagerService,
                                                            selectionService, dialogService, systemLockService, dispatcherService, semManager, projectSettingsHolder, cryoLayerManager, viewerService);
                // Main menu (Active)
                if (semManager != null)
                {
                    // Lets Stage_SamplePlaneChanged offer to store the first sample plane of a
                    // project.
                    semManager.Stage.SamplePlaneChanged += Stage_SamplePlaneChanged;
                }

                if (semManager != null)
                {
                    // The main menu needs the SEM manager, so it is registered only when one
                    // exists.
                    mainMenuViewModel = new MainMenuViewModel(cryoSettings, semManager, dialogService,
                                                              serviceFactory.GetService<IDialogFactoryService>());
                    popManager.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, (menuGuid) => { return new MainMenu { DataContext = mainMenuViewModel }; });
                }

                // Plugin menu (Active)
                if (temManager != null && cryoConfig.EnableAutoTemImport)
                {
                    // The import service and its menu exist only with a TEM manager and when the
                    // configuration enables AutoTem import.
                    AutoTemFileImport.AutoTemFileImportService autoTemFileImportService =
                        new AutoTemFileImport.AutoTemFileImportService(
                            layersManagerService,
                            cryoLayerManager,
                            siteManager,
                            cryoSettings);

                    pluginMenuViewModel = new PluginMainMenuViewModel(dialogService, autoTemFileImportService);
                    popManager.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, (menuGuid) => { return new PluginMainMenu { DataContext = pluginMenuViewModel }; });
                }

                // Lets the view lookup resolve the eucentric position view for its view model.
                ViewLookupService.RegisterView<ViewModels.FindEucentricPosViewModel>(() => new FindEucentricPosView());

                // Runs after iflmMoveConstraint and iflmStageLock were created, applying the
                // stored RestrictMovesUnderIFLM state to the stage at startup.
                UpdateMoveRestriction();

                if (semManager != null)
                {
                    // The bridge is started only with an SEM manager, since the service is built
                    // around it.
                    InitializeAutoTemBridge();
                }
            }

            if (cryoSettings.Enabled)
            {
                // SEM manager is used in this local variable, so just checking cryo settings is not enough
                // same for CryoCruncher
                if (semManager != null || temManager != null || microscopeMgr == null || microscopeMgr.CurrentMode == "Offline")
                {
                    // The toolbar needs Enabled plus either a microscope manager or offline
                    // operation, the same gate as the settings tab's second condition.
                    uiPopulationService.AddControl(new ToolbarPlugin
                    {
                        Control = new ToolbarControl()
                        {
                            DataContext = new ToolbarViewModel(serviceFactory.GetService<Maps.Plugins.ViewModels.Messaging.IEventAggregator>(), licenseService, cryoSettings, applicationService.IsOfflineViewer, temManager)
                        },
                        PluginGuid = PluginGuid
                    });
                }
            }

            // Runs last so siteManager and cryoLayerManager exist before the panel filter uses
            // them; it runs again on every project change.
            SetupLayerActionPanel();
        }

        /// <summary>
        /// Hosts the bridge service on a local named pipe. If opening fails, the error is logged
        /// and both fields are cleared, so the client event wiring below and ShutdownAutoTemBridge
        /// skip it.
        /// </summary>
        private void InitializeAutoTemBridge()
        {
            autoTemBridgeService =
                new AutoTemBridge.Service.AutoTemBridgeService(
                    semManager,
                    serviceFactory.GetService<Maps.Plugins.Interfaces.Services.IProjectManagerService>(),
                    layersManagerService,
                    serviceFactory.GetService<Maps.Plugins.Interfaces.Services.IImageDataService>(),
                    viewerService,
                    configurationProvider,
                    cryoLayerManager,
                    projectSettingsHolder,
                    serviceFactory.GetService<Maps.Common.Services.Metadata.Interfaces.IMetadataService>());

            // Fixed local address, so bridge clients have to use exactly this URI.
            var serviceUri = new Uri("net.pipe://localhost/AutoTemBridgeService/");
            host = new ServiceHost(autoTemBridgeService, serviceUri);
            try
            {
                host.Open();
            }
            catch (TimeoutException ex)
            {
                Maps.LoggingService.Log.Error(this, "TimeoutException, WCF possibly needs repair, see Redmine #54290.  URI: " + serviceUri, ex,
                    nameof(InitializeAutoTemBridge));
                autoTemBridgeService = null;
                host = null;
            }
            catch (CommunicationException cex)
            {
                Maps.LoggingService.Log.Error(this, "Communication exception. URI: " + serviceUri, cex,
                    nameof(InitializeAutoTemBridge));
                // Only the communication failure path aborts the host, which tears it down at once
                // instead of a graceful Close.
                host.Abort();
                autoTemBridgeService = null;
                host = null;
            }
            catch (Exception ex)
            {
                Maps.LoggingService.Log.Error(this, "General exception. URI: " + serviceUri, ex, nameof(InitializeAutoTemBridge));
                autoTemBridgeService = null;
                host = null;
            }

            // Client events are wired only when the host opened; a non-null service here means it
            // is reachable.
            if (autoTemBridgeService != null)
            {
                autoTemBridgeService.ClientConnected += AutoTemBridgeService_ClientConnected;
                autoTemBridgeService.ClientDisconnected += AutoTemBridgeService_ClientDisconnected;
            }
        }

        /// <summary>
        /// Closes the host and detaches the client handlers; it does nothing when the bridge never
        /// started, because both fields are null-checked.
        /// </summary>
        private void ShutdownAutoTemBridge()
        {
            if (host != null)
            {
                host.Close();
                host = null;
            }

            if (autoTemBridgeService != null)
            {
                autoTemBridgeService.ClientConnected -= AutoTemBridgeService_ClientConnected;
                autoTemBridgeService.ClientDisconnected -= AutoTemBridgeService_ClientDisconnected;
                autoTemBridgeService = null;
            }
        }

        private void AutoTemBridgeService_ClientConnected(object sender, AutoTemBridge.Service.ClientEventArgs e)
        {
            // Locked because UpdateSiteVisibilities reads the same list.
            lock (connectedClients)
            {
                connectedClients.Add(e.ClientName);
            }
            // Recomputed after every connect so the lamella site view reflects the bridge state
            // immediately.
            UpdateSiteVisibilities();
        }

        private void AutoTemBridgeService_ClientDisconnected(object sender, AutoTemBridge.Service.ClientEventArgs e)
        {
            lock (connectedClients)
            {
                connectedClients.Remove(e.ClientName);
            }
            UpdateSiteVisibilities();
        }

        /// <summary>
        /// Hides the eucentric position, lamella position and status change controls while any
        /// bridge client is connected. E.g. one client connects, Count becomes 1 and all three turn
        /// false; it disconnects, Count is 0 and all three turn true. Without a selected lamella
        /// site there is nothing to update.
        /// </summary>
        private void UpdateSiteVisibilities()
        {
            if (siteViewModel == null)
            {
                return;
            }

            bool autoTemConnectionActive;
            lock (connectedClients)
            {
                // Only the count is read under the lock; the view model is updated outside it.
                autoTemConnectionActive = connectedClients.Count !=0;
            }

            siteViewModel.EucentricPositionVisible = !autoTemConnectionActive;
            siteViewModel.LamellaPositionVisible = !autoTemConnectionActive;
            siteViewModel.StatusChangesVisible = !autoTemConnectionActive;
        }

        private bool IsCryoEnabledMicroscope(IMicroscopeManager microscopeMgr)
        {
            // Null managers and disconnected managers both count as not cryo-capable.
            return microscopeMgr != null && microscopeMgr.IsConnected && ContainsKnownCryoNames(microscopeMgr.MicroscopeModel);
        }

        /// <summary>
        /// Null or empty model names return false; otherwise the model is lowercased with the
        /// current culture and checked for any known name as a substring, returning on the first
        /// match.
        /// </summary>
        private bool ContainsKnownCryoNames(string microscopeModel)
        {
            if (!string.IsNullOrEmpty(microscopeModel))
            {
                string lowerModel = microscopeModel.ToLower();
                foreach (string name in knownCryoNames)
                {
                    if (lowerModel.Contains(name))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// closing plugin
        /// </summary>
        public void Close()
        {
            // The bridge goes first so no client callback arrives while the rest is torn down.
            ShutdownAutoTemBridge();

            if (cryoSettings != null)
            {
                // Null-checked because cryoSettings is only assigned in Initialize.
                cryoSettings.PropertyChanged -= CryoSettings_PropertyChanged;
            }

            selectionService.CurrentLayerChanged -= SelectionService_CurrentLayerChanged;

            // Drops the watcher subscription so no file events reach this instance after closing.
            FinishWatchingDirectory();

            applicationService.CurrentProjectChanged -= ApplicationService_CurrentProjectChanged;
        }

        /// <summary>
        /// setup layeractionpanel with cryo items
        /// </summary>
        private void SetupLayerActionPanel()
        {
            // only show layeractionpanel if connection to cryo-sem is enabled
            if (cryoSettings.Enabled && temManager == null)
            {
                // The list is added only when a project is open;
                // ApplicationService_CurrentProjectChanged calls this method again when a project
                // is opened later.
                if (applicationService.CurrentProject != null)
                {
                    // A layer is listed only when it is an annotation layer owned by this plugin,
                    // the site manager can serve it, it is a lamella layer, and its parameters
                    // have a lamella position or a milling angle.
                    layerActionList = layerActionPanelService.AddList(null, "Lamella sites", layer =>
                    {
                        IAnnotationLayer annotationLayer = layer as IAnnotationLayer;
                        if (annotationLayer == null ||
                            annotationLayer.PluginGuid != PluginGuid ||
                            !siteManager.CanServe(annotationLayer) ||
                            !cryoLayerManager.IsLayerOfType(layer, LayerType.Lamella)) // lamella position status changes
                        {
                            return false;
                        }

                        // The as cast yields null for non-site parameters, which the next check
                        // turns into false.
                        SiteParameters siteParameters = cryoLayerManager.GetOrCreateParameters(annotationLayer) as SiteParameters;
                        return siteParameters != null && (
                            !siteParameters.LamellaPosition.IsEmpty ||
                            siteParameters.MillingAngle != null);
                    }, true);
                }

                // The panel is requested open whenever Enabled holds and no TEM manager exists,
                // even without an open project.
                layerActionPanelService.RequestOpenPanel();
            }
        }

        /// <summary>
        /// Adds the IFLM position constraint and stage lock to the stage when Enabled and
        /// RestrictMovesUnderIFLM are both set, otherwise removes them, so toggling the setting
        /// through CryoSettings_PropertyChanged switches the restriction on and off.
        /// </summary>
        private void UpdateMoveRestriction()
        {
            if (semManager != null && semManager.Stage != null)
            {
                if (cryoSettings != null && cryoSettings.Enabled && cryoSettings.RestrictMovesUnderIFLM)
                {
                    semManager.Stage.AddPositionConstraint(iflmMoveConstraint);
                    semManager.Stage.AddStageLock(iflmStageLock);
                }
                else
                {
                    semManager.Stage.RemovePositionConstraint(iflmMoveConstraint);
                    semManager.Stage.RemoveStageLock(iflmStageLock);
                }
            }
        }

        /// <summary>
        /// Called from the settings handler: an active watch restarts on the current directory, an
        /// inactive one stops.
        /// </summary>
        private void UpdateDirectoryWatching()
        {
            if (cryoSettings != null && cryoSettings.WatchActive)
            {
                StartWatchingDirectory(cryoSettings.WatchedDirectory);
            }
            else
            {
                FinishWatchingDirectory();
            }
        }
        
        // watch for new files in the configured directory
        private void StartWatchingDirectory(string path)
        {
            // Dropping any previous watcher first keeps a single FileCreated subscription;
            // switching directories replaces the old one.
            FinishWatchingDirectory();

            // CreateWatcher can return null, in which case no file events arrive until watching is
            // restarted.
            directoryWatcher = watcherService.CreateWatcher(path);
            if (directoryWatcher != null)
            {
                directoryWatcher.FileCreated += DirectoryWatcher_FileCreated;
            }
        }

        // stop watching for new cryo files
        private void FinishWatchingDirectory()
        {
            // Does nothing when no watcher exists, so repeated calls are harmless.
            if (directoryWatcher != null)
            {
                directoryWatcher.FileCreated -= DirectoryWatcher_FileCreated;
                directoryWatcher = null;
            }
        }

        /// <summary>
        /// plugin opened different project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationService_CurrentProjectChanged(object sender, EventArgs e)
        {
            // entity for project changed
            SetupLayerActionPanel();
        }

        /// <summary>
        /// Only when the current project has no stored sample plane does a stage plane change
        /// prompt the user; on OK the plane is set on the stage and recorded in the project
        /// settings.
        /// </summary>
        private void Stage_SamplePlaneChanged(object sender, SamplePlaneChangedEventArgs e)
        {
            // if new (no) plane for current project, instantly ask for adoption of plane
            if (ProjectSettings != null && ProjectSettings.CryoSamplePlaneRecords.Count == 0)
            {
                if (dialogService.ShowMessage("Cryo.SampleTiltDialog.Title", "Cryo.SampleTiltDialog.Prompt",
                    MessageDialog.ButtonPreset.OkCancel, MessageDialog.DialogIcon.Question) == MessageDialog.Result.Ok)
                {
                    // remove this event briefly to avoid event endless loop, we need to set it too
                    semManager.Stage.SamplePlaneChanged -= Stage_SamplePlaneChanged;
                    // The handler is detached around SetSamplePlane so the change that call raises
                    // does not re-enter this method.
                    semManager.Stage.SetSamplePlane();
                    semManager.Stage.SamplePlaneChanged += Stage_SamplePlaneChanged;

                    // add record for persistence of plane
                    ProjectSettings.CryoSamplePlaneRecords.Add(new CryoSamplePlaneRecord(applicationService, semManager));
                }
            }
        }

        /// <summary>
        /// called whenever anything has changed about settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CryoSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change is persisted, not only the ones handled below.
            configurationProvider.StoreSettings(PluginGuidHolder.Guid, cryoSettings);

            // Properties are matched by literal name, so renaming WatchActive, WatchedDirectory or
            // RestrictMovesUnderIFLM in the settings class silently stops these updates.
            if (e.PropertyName == "WatchActive" || e.PropertyName == "WatchedDirectory")
            {
                UpdateDirectoryWatching();
            }

            if (e.PropertyName == "RestrictMovesUnderIFLM")
            {
                UpdateMoveRestriction();
            }
        }

        /// <summary>
        /// called whenever a new layer is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            // Layers that are not annotation layers become null through the as cast, which the
            // setter treats as deselection.
            CurrentAnnotation = selectionService.CurrentLayer as IAnnotationLayer;
        }

        /// <summary>
        /// properties of site parameter have changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentSiteParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // layerActionList is null until SetupLayerActionPanel has created the list.
            if (layerActionList != null)
            {
                // make layeractionpanel recalculate itself
                layerActionList.ForceUpdate();
            }
        }

        /// <summary>
        /// currently selected anchor layer - others might already be changed!
        /// </summary>
        public IAnnotationLayer CurrentAnnotation
        {
            // Reads under the same lock as the setter, so callers get either the old or the new
            // selection.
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
                    // Assigning the current value again is a no-op, so view models are not rebuilt
                    // for a repeated selection.
                    if (currentAnnotation != value)
                    {
                        // remove old subscription
                        if (currentSiteParameters != null)
                        {
                            // The old parameters lose their handler before the field is replaced,
                            // so only one parameter set notifies the layer action list.
                            currentSiteParameters.PropertyChanged -= CurrentSiteParameters_PropertyChanged;
                        }

                        // Both view models are cleared first; a layer type not handled by the
                        // switch leaves both null.
                        siteViewModel = null;
                        if (leftPanelDatacontext != null)
                        {
                            leftPanelDatacontext.Dispose();
                            leftPanelDatacontext = null;
                        }

                        // Only layers owned by this plugin's GUID are taken; any other layer
                        // clears the selection.
                        if (value != null && value.PluginGuid == PluginGuidHolder.Guid)
                        {
                            //cryo layer set as current layer is set
                            currentAnnotation = value;
                            // Creates parameters when the layer has none yet, so
                            // currentSiteParameters is set for every cryo layer.
                            currentSiteParameters = cryoLayerManager.GetOrCreateParameters(currentAnnotation);

                            switch (cryoLayerManager.GetLayerType(currentAnnotation))
                            {
                                case LayerType.Lamella:
                                    // The cast requires lamella layers to have SiteParameters; any
                                    // other parameter type throws InvalidCastException here.
                                    siteViewModel = new SiteViewModel(currentAnnotation, (SiteParameters)currentSiteParameters,
                                                                      projectSettingsHolder, cryoSettings, semManager,
                                                                      applicationService, systemLockService, dataStorageService,
                                                                      dispatcherService, serviceFactory, this);
                                    // Applies the current bridge client state to the new view
                                    // model straight away.
                                    UpdateSiteVisibilities();
                                    break;
                                case LayerType.Cryo:
                                case LayerType.FibCryo:
                                    siteViewModel = null;
                                    // The cast requires Cryo and FibCryo parameters to implement
                                    // ILayerPlaneInfo.
                                    leftPanelDatacontext = new CryoLayerViewModel(currentAnnotation, (ILayerPlaneInfo)currentSiteParameters,
                                                                                  serviceFactory, semManager);
                                    break;
                            }
                        }
                        else
                        {
                            //selected layer is no cryo layer
                            currentAnnotation = null;
                            currentSiteParameters = null;
                        }

                        if (currentSiteParameters != null)
                        {
                            currentSiteParameters.PropertyChanged += CurrentSiteParameters_PropertyChanged;
                        }

                        // UI assignments are queued on the dispatcher; the lambda reads the fields
                        // when it runs, so if the selection changes again before that, the newer
                        // view models are applied.
                        dispatcherService.BeginInvoke(() =>
                            {
                                // uihandling
                                if (siteControl != null)
                                {
                                    siteControl.DataContext = siteViewModel;
                                }
                                if (cryoLayerControl != null)
                                {
                                    cryoLayerControl.DataContext = leftPanelDatacontext;
                                }
                                if (timelineControl != null)
                                {
                                    timelineControl.DataContext = siteViewModel;
                                }
                                if (layerActionToolbarControl != null)
                                {
                                    layerActionToolbarControl.DataContext = siteViewModel;
                                }
                            });
                    }
                }
            }
        }

        /// <summary>
        /// this is the method that is called when a new file is detected in our watched folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectoryWatcher_FileCreated(object sender, Rendario.Applications.Perseus.Base.Types.EventArgs<string> e)
        {
            // Snapshots the selection through the locked getter so a concurrent selection change
            // cannot alter the target layer during import.
            IAnnotationLayer annotationLayer = CurrentAnnotation;
            // New files are ignored unless a lamella layer is selected.
            if (annotationLayer != null && cryoLayerManager.IsLayerOfType(annotationLayer, LayerType.Lamella))
            {
                var fileName = Path.GetFileName(e.Data);
                // With AutomaticImport set, the prompt is skipped and the file is imported
                // directly.
                var importWithoutPrompt = cryoSettings != null && cryoSettings.AutomaticImport;
                if (!importWithoutPrompt)
                {
                    IMessageBoxDialogViewModel<MessageDialog.Contents.ISimpleMessageContentViewModel> messageBoxVm = DialogFactoryService.CreateSimpleMessageBoxDialog
                        ("New file information", "New file " + fileName + " has been found. Import to project?",
                            MessageDialog.ButtonPreset.YesNo, MessageDialog.DialogIcon.Information);
                    // Shows the "do not ask again" checkbox: with Yes it turns on automatic
                    // import, with No it stops watching and switches WatchActive off.
                    messageBoxVm.IsNotAgainVisible = true;
                    messageBoxVm.ShowDialog();
                    if (messageBoxVm.Result == MessageDialog.Result.Yes)
                    {
                        importWithoutPrompt = true;

                        if (messageBoxVm.IsNotAgainChecked && cryoSettings != null)
                        {
                            cryoSettings.AutomaticImport = true;
                        }
                    }
                    else
                    {
                        importWithoutPrompt = false;

                        if (messageBoxVm.IsNotAgainChecked)
                        {
                            FinishWatchingDirectory();

                            if (cryoSettings != null)
                            {
                                // If this assignment raises PropertyChanged, the settings handler
                                // calls FinishWatchingDirectory once more, which is a no-op
                                // because the watcher is already null.
                                cryoSettings.WatchActive = false;
                            }
                        }
                    }
                }

                if (importWithoutPrompt)
                {
                    // add file to project
                    IDataStoreResult storeResult = dataStorageService.StoreFileForLayer(e.Data, annotationLayer.Guid, this, false);
                    // A timeline entry is added only when the store returned a project path; an
                    // empty path leaves the site unchanged.
                    if (!string.IsNullOrEmpty(storeResult.PathInProject))
                    {
                        SiteParameters siteParameters = cryoLayerManager.GetOrCreateParameters(annotationLayer) as SiteParameters;
                        // The entry is stamped with local time at import, not the file's creation
                        // time.
                        siteParameters.TimelineItems.Add(new SiteTimelineFile(DateTime.Now, storeResult.PathInProject));
                    }
                }
            }
        }

        /// <summary>
        /// Resolved from the global service registry on each access instead of the locator passed
        /// to Initialize.
        /// </summary>
        private IViewLookupService ViewLookupService
        {
            get { return Maps.Common.Services.MapsServices.GetService<IViewLookupService>(); }
        }

        private IDialogFactoryService DialogFactoryService
        {
            get { return Maps.Common.Services.MapsServices.GetService<IDialogFactoryService>(); }
        }

        public CryoProjectSettings ProjectSettings
        {
            // Delegates to the holder created in Initialize; before Initialize the holder is null
            // and this throws NullReferenceException.
            get { return projectSettingsHolder.ProjectSettings; }
        }

        #region IServiceLocator Members

        /// <summary>
        /// Returns the first pluginList entry assignable to T, in insertion order: project settings
        /// holder, layer manager, site icon provider. E.g. GetService&lt;CryoLayerManager&gt;()
        /// returns the layer manager, GetService&lt;object&gt;() the holder, and an unmatched type
        /// null.
        /// </summary>
        public T GetService<T>() where T : class
        {
            foreach (object o in pluginList)
            {
                if (o is T)
                {
                    return o as T;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every assignable entry in insertion order; no match gives an empty list, never
        /// null.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class
        {
            List<T> servicesList = new List<T>();
            foreach (object o in pluginList)
            {
                if (o is T)
                {
                    servicesList.Add(o as T);
                }
            }

            return servicesList;
        }

        #endregion

        #region IWorkflowFactory Members

        /// <summary>
        /// This plugin defines no workflows, so there is nothing to initialize.
        /// </summary>
        public void InitializeWorkflows(IWorkflowCreator creator)
        {
        }

        public IList<IWorkflow> GetWorkflows()
        {
            // A new empty list per call, matching InitializeWorkflows creating nothing.
            return new List<IWorkflow>();
        }

        #endregion

        #region IPluginDescriptor Members

        public string DisplayName
        {
            get { return "CryoTemPrep"; }
        }

        public Version Version
        {
            // Reports the version of the assembly containing this class.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Set once in Initialize; later settings changes do not update it.
        /// </summary>
        public bool Active { get; private set; }

        public Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }

        /// <summary>
        /// Each access builds a new list holding one fixed GUID, so callers can modify it without
        /// affecting the plugin.
        /// </summary>
        public IList<Guid> PluginDependencies
        {
            get
            {
                return new List<Guid>()
                { 
                    new Guid("{bb3b6396-7dbc-41da-810a-32b583f4d214}")
                };
            }
        }

        /// <summary>
        /// Like PluginDependencies, a new single-entry list is returned per access.
        /// </summary>
        public IList<Guid> InitializationDependencies
        {
            get
            {
                return new List<Guid>()
                { 
                    new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}")
                };
            }
        }

        /// <summary>
        /// No default application state is provided.
        /// </summary>
        public IApplicationState DefaultState
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
