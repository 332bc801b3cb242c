/*
 * Builds the tomography plugin's services, view models and views and hands its menus and controls
 * to the host when the host calls Initialize. If no connected microscope manager is found,
 * Initialize returns at once. Nothing is registered, mapsGrpcClient stays null and pluginList
 * stays empty. Otherwise one data service, one configuration and one position converter are shared
 * by the import service, the export service and the view models that use them. Close and the
 * GetService lookups only read the state Initialize leaves behind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Reflection;
using Rendario.Applications.Common.CalibrationsAccess;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views;
using Maps.Grpc.Clients;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.NotificationsService;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Services.Layers.DataCache;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Grpc.Common;
using Plugin.Cryo.Manager;
using ITemLayerManager = Rendario.Applications.Perseus.Plugin.TEM.Manager.ITemLayerManager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
    /// <summary>
    /// InheritedExport lets MEF discover this type, and any subclass, as an IPluginFactory; the
    /// second export lets it be imported by its concrete type.
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    [Export(typeof(TomographyPlugin))]
    public class TomographyPlugin : IPluginFactory
    {
        #region Private Fields

        /// <summary>
        /// Objects that GetService and GetServices search; filled only at the end of Initialize, so
        /// it is empty before that or after the early return.
        /// </summary>
        private readonly List<object> pluginList = new List<object>();
        /// <summary>
        /// Assigned in Initialize and disconnected in Close; it stays null when Initialize takes
        /// its early return.
        /// </summary>
        private IMapsGrpcClient mapsGrpcClient;

        #endregion Private Fields

        #region Public Properties

        public string DisplayName => "Tomography";

        /// <summary>
        /// Read from the assembly that holds this code, on every access.
        /// </summary>
        public Version Version => Assembly.GetExecutingAssembly().GetName().Version;

        public bool Active => true;

        public IApplicationState DefaultState => null;

        public Guid PluginGuid => PluginGuidHolder.Guid;

        /// <summary>
        /// A new list is built on each read, so a caller that changes it does not change what later
        /// callers get.
        /// </summary>
        public IList<Guid> PluginDependencies => new List<Guid>
        {
            PluginGuidHolder.ParentTemPluginGuid,
            PluginGuidHolder.CryoPluginGuid
        };

        /// <summary>
        /// Holds only the parent TEM guid, while PluginDependencies also lists the cryo plugin
        /// guid.
        /// </summary>
        public IList<Guid> InitializationDependencies => new List<Guid>
        {
            PluginGuidHolder.ParentTemPluginGuid,
        };

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Objects are created in dependency order: data caches, then the data service, gRPC client
        /// and position converter, then the import and export services, auto-sync, view models and
        /// finally UI registration.
        /// </summary>
        public void Initialize(IServiceLocator serviceLocator)
        {
            var microscopeManager = serviceLocator.GetService<ITemMicroscopeManager>();
            // Returning here leaves the plugin with no menus, controls or gRPC client.
            if (microscopeManager == null || !microscopeManager.IsConnected)
            {
                return;
            }

            var dialogService = serviceLocator.GetService<IDialogService>();
            var dialogFactoryService = serviceLocator.GetService<IDialogFactoryService>();
            var layerManagerService = serviceLocator.GetService<ITileSetTemplatesService>();
            var layersManagerService = serviceLocator.GetService<ILayersManagerService>();
            var selectionService = serviceLocator.GetService<ISelectionService>();
            var uiPopulationService = serviceLocator.GetService<IUIPopulationService>();
            var dispatcherService = serviceLocator.GetService<IDispatcherService>();
            var systemLockService = serviceLocator.GetService<ISystemLockService>();
            var grpcServiceManager = serviceLocator.GetService<IGrpcServiceManager>();
            var tilingCorrectionsService = serviceLocator.GetService<ITilingCorrectionsService>();
            var translationService = serviceLocator.GetService<ITranslationService>();

            var backgroundTask = new BackgroundTask(dialogService);

            var calibrations = new LoggingCalibrations(new CalibrationService());

            // The three caches are all keyed by this plugin's guid and feed the single
            // TomographyDataService, which the import service, control view models and icon
            // provider later share.
            var batchPositionAreaAnnotationLayerDataCache = new AnnotationLayerDataCache<BatchPositionAreaParameters>(PluginGuidHolder.Guid);
            var batchPositionGroupLayerDataCache = new GroupLayerDataCache<BatchPositionGroupParameters>(PluginGuidHolder.Guid);
            var batchPositionRootLayerDataCache = new GroupLayerDataCache<BatchPositionRootParameters>(PluginGuidHolder.Guid);

            var tomographyDataService = new TomographyDataService(
                batchPositionAreaAnnotationLayerDataCache,
                batchPositionGroupLayerDataCache,
                batchPositionRootLayerDataCache);
            
            // One server endpoint serves both clients, and the maps client is built on top of the
            // system client.
            var serverApiPoint = new ServerApiPointFactory().Create();
            var systemGrpcClient = new SystemGrpcClient(serverApiPoint, ClientId.TomographyPlugin);
            this.mapsGrpcClient = new MapsGrpcClient(serverApiPoint, systemGrpcClient);

            var notificationsService = serviceLocator.GetService<INotificationsService>();
            // This single configuration instance is passed to the import service, the export
            // service and the main menu view model.
            var tomographyConfiguration = new TomographyConfiguration();
            
            // The same converter instance is used by both the import and export services.
            var positionConverter = new MapsTomographyPositionConverter(
                microscopeManager,
                notificationsService,
                calibrations,
                layerManagerService);
            var tomographyImportService = new TomographyImportService(
                microscopeManager,
                dialogService,
                dialogFactoryService,
                dispatcherService,
                layerManagerService,
                layersManagerService,
                tomographyDataService,
                mapsGrpcClient,
                positionConverter,
                tomographyConfiguration,
                tilingCorrectionsService,
                translationService);

            var projectManagerService = serviceLocator.GetService<IProjectManagerService>();
            var cryoLayerManager = serviceLocator.GetService<ICryoLayerManager>();
            var cryoProjectSettingsHolder = serviceLocator.GetService<ICryoProjectSettingsHolder>();
            var temLayerManager = serviceLocator.GetService<ITemLayerManager>();
            var tomographyExportService = new TomographyExportService(
                projectManagerService,
                cryoLayerManager,
                cryoProjectSettingsHolder,
                temLayerManager,
                mapsGrpcClient,
                positionConverter,
                tomographyConfiguration,
                microscopeManager);

            // Auto-sync wraps the import and export services built above and is shared by the main
            // menu and toolbar view models.
            var autoSyncService = new AutoSyncService(
                tomographyImportService,
                tomographyExportService,
                grpcServiceManager,
                translationService);

            var pluginMainMenuViewModel = new PluginMainMenuViewModel(
                dialogService,
                tomographyImportService,
                tomographyExportService,
                tomographyConfiguration,
                grpcServiceManager,
                autoSyncService);

            var batchPositionLayerGroupControlViewModel =
                new BatchPositionLayerGroupControlViewModel(
                    selectionService,
                    tomographyDataService,
                    microscopeManager,
                    systemLockService,
                    dialogService);
            // Each view gets its view model as DataContext before its wrapper is added to the UI
            // population service.
            var batchPositionLayerGroupControl = new BatchPositionLayerGroupControl
            {
                DataContext = batchPositionLayerGroupControlViewModel
            };
            uiPopulationService.AddControl(
                new BatchPositionLayerGroupControlPlugin(tomographyDataService, batchPositionLayerGroupControl));

            var batchPositionAreaAnnotationControlViewModel =
                new BatchPositionAreaAnnotationControlViewModel(
                    serviceLocator,
                    selectionService,
                    tomographyDataService,
                    microscopeManager,
                    systemLockService,
                    dialogService);
            var batchPositionAreaAnnotationControl = new BatchPositionAreaAnnotationControl
            {
                DataContext = batchPositionAreaAnnotationControlViewModel
            };
            uiPopulationService.AddControl(
                new BatchPositionAreaAnnotationControlPlugin(batchPositionAreaAnnotationControl));

            var menuPopulationService = serviceLocator.GetService<IMenuPopulationService>();
            // The lambda runs each time the host asks for the addon; each call creates a new
            // PluginMainMenu, but all of them share one view model, and the guid argument is
            // ignored.
            menuPopulationService.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid,
                (guid) => new PluginMainMenu()
                {
                    DataContext = pluginMainMenuViewModel
                });

            var toolbarViewModel = new ToolbarViewModel(autoSyncService, dialogService, grpcServiceManager);
            var toolBarControl = new ToolBarControl()
            {
                DataContext = toolbarViewModel
            };
            uiPopulationService.AddControl(new ToolbarPlugin(toolBarControl, PluginGuid));

            var tomographyBatchPositionRootLayerGroupContextMenuViewModel =
                new BatchPositionRootLayerGroupContextMenuViewModel(tomographyImportService, tomographyDataService,
                    selectionService, dialogService, grpcServiceManager);
            // The "layerTreeLayerGroupContextMenu" key is registered again below under Guid.Empty,
            // so that menu can receive both addons.
            menuPopulationService.RegisterMenuAddon("layerTreeLayerGroupContextMenu", PluginGuidHolder.Guid,
                (guid) => new BatchPositionRootLayerGroupContextMenu
                {
                    DataContext = tomographyBatchPositionRootLayerGroupContextMenuViewModel
                });

            // Checked only once, here, so if the service is installed later the send menus are not
            // added until Initialize runs again.
            if (grpcServiceManager.IsServiceInstalled)
            {
                var areaLayerContextMenuViewModel = new SendableLayerContextMenuViewModel(
                    dialogService, tomographyExportService, selectionService, cryoLayerManager, temLayerManager,
                    grpcServiceManager);
                // The annotation-layer menu is registered under the cryo plugin's guid and the
                // layer-group menu under Guid.Empty; both menus bind to the same view model.
                menuPopulationService.RegisterMenuAddon("layerTreeAnnotationLayerContextMenu",
                    PluginGuidHolder.CryoPluginGuid, (guid) => new AreaLayerContextMenu()
                    {
                        DataContext = areaLayerContextMenuViewModel
                    });
                menuPopulationService.RegisterMenuAddon("layerTreeLayerGroupContextMenu", Guid.Empty,
                    (guid) => new AreaLayerContextMenu()
                    {
                        DataContext = areaLayerContextMenuViewModel
                    });
            }

            // This is the only object put in pluginList, so GetService and GetServices find it
            // only for types it implements.
            var batchPositionLayerGroupIconProvider = new BatchPositionLayerGroupIconProvider(tomographyDataService);
            pluginList.Add(batchPositionLayerGroupIconProvider);
        }

        public void Close()
        {
            // The null-conditional covers the case where Initialize returned early or was never
            // called.
            this.mapsGrpcClient?.Disconnect();
        }

        /// <summary>
        /// Returns the first match in insertion order, or null when nothing in pluginList is a T.
        /// </summary>
        public T GetService<T>() where T : class
        {
            foreach (var plugin in pluginList)
            {
                if (plugin is T service)
                {
                    return service;
                }
            }

            return null;
        }

        /// <summary>
        /// Always returns a new list, which is empty when no entry is a T.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class
        {
            var services = new List<T>();
            foreach (var plugin in this.pluginList)
            {
                if (plugin is T service)
                {
                    services.Add(service);
                }
            }

            return services;
        }

        /// <summary>
        /// Each call returns a new, empty list.
        /// </summary>
        public IList<IWorkflow> GetWorkflows()
        {
            return new List<IWorkflow>();
        }

        public void InitializeWorkflows(IWorkflowCreator creator)
        {
        }

        #endregion Public Methods
    }

}
