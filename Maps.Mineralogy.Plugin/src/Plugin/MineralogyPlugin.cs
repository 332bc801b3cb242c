/*
 * Builds and wires the mineralogy plugin for the host application: when the host calls Initialize,
 * it pulls shared services from the core service locator, builds its own services, and registers
 * tabs, menus, workflows, job engines and SEM hooks. SetupPlugin sets the order. It collects core
 * services first, then the logging and file system wrappers, then the licence flags and the
 * connected SEM microscope manager, and then the mineralogy services that depend on all of these.
 * Most objects are held in fields so that later steps can pass the same instances along. UI
 * controls, workflows and connection attempts are added only when the plugin is enabled, which
 * requires both the PluginEnabled setting and a full or trial licence. The SEM API registrations
 * and the export handler are added whenever setup reaches them, whatever the licence state.
 */
using Maps.Common.PerseusBase;
using Maps.Common.OpenCV;
using Maps.Common.Services;
using Maps.Common.Services.Logging;
using Maps.Common.Utils;
using Maps.Licensing.Interfaces;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.Acquisition;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Controls.ConnectionStatusControl;
using Maps.Mineralogy.Plugin.Controls.ElementsTable;
using Maps.Mineralogy.Plugin.Controls.Menus;
using Maps.Mineralogy.Plugin.Controls.PluginSettingsTab;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.MiningTags;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Simulation;
using Maps.Mineralogy.Plugin.Workflows;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Steps;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.ViewModels;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Views;
using Maps.Mineralogy.Plugin.Workflows.Segmentation;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Steps;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Views;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Data;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.ViewLookupService;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.Services.Services.AutomationStateService;
using Maps.Plugins.ViewModels;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;
using Nano.Math;
using Welteren.Utils.Common.Databases;
using SelveLixModel.LogicMigrations;
using SelveLixModel.MineralDatabase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.Fluent;
using Rendario.Applications.SelveLix.Database.Fluent3;
using Rendario.Applications.SelveLix.Database.MigratorService;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using ImageProcessing.SampleSegmentation;
using SpectrumProcessing.EdsPeakAlignment;
using SystemInterface.IO;
using SystemWrapper.IO;

namespace Maps.Mineralogy.Plugin.Plugin
{
    /// <summary>
    /// Plugin entry point exported through MEF as IPluginFactory and as its own type. The host
    /// creates it with the empty constructor and later calls Initialize with its service locator.
    /// All setup happens in that call, not in the constructor.
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    [Export(typeof(MineralogyPlugin))]
    public class MineralogyPlugin : IPluginFactory
    {
        /// <summary>
        /// Fixed identity of this plugin. PluginGuid returns it, and it is used as the owner key
        /// for the data caches, the settings tab and the menu add-ons.
        /// </summary>
        public static Guid PluginId = new Guid("8A721A7F-DF13-4F49-AF45-A0F50C9DF510");

        /// <summary>
        /// True only when the user setting PluginEnabled is on and either a full or a trial licence
        /// is present. It reads mineralogyPluginSettingsService, so it must not be evaluated before
        /// CreateMineralogyServices has built that service. It also relies on isLicensed and
        /// isTrialLicense, which are set earlier in SetupPlugin.
        /// </summary>
        private bool IsPluginEnabled => mineralogyPluginSettingsService.Settings.PluginEnabled && (isLicensed || isTrialLicense);

        #region Services

        /// <summary>
        /// Services taken from the core container in GetServicesFromCore. Each one is whatever the
        /// locator returns for its interface.
        /// </summary>
        private ILoggingService loggingService;
        private ILicenseService licenseService;
        private IConfigurationProvider configurationProvider;
        private ISelectionService selectionService;
        private ILayersManagerService layersManagerService;
        private IApplicationService applicationService;
        private IDialogService dialogService;
        private ICoreDialogService coreDialogService;
        private IDialogFactoryService dialogFactoryService;
        private IAcquisitionJobDirector acquisitionJobDirector;
        private IProcessingJobDirector processingJobDirector;
        private IViewLookupService viewLookupService;
        private IDispatcherService dispatcherService;
        private IStitchingService stitchingService;
        private IWorkflowService workflowService;
        private IAutomationStateService automationStateService;
        private IImageDataService imageDataService;
        private IHolderService holderService;
        private IProjectManagerService projectManagerService;
        private ITileSetTemplatesService tileSetTemplateService;
        private IHistogramService histogramService;
        private IUIPopulationService uiPopulationService;
        private IMenuPopulationService menuPopulationService;
        private IStitchingNotificationService stitchingNotificationService;
        private IAddJobEngineService addJobEngineService;
        private IDirectoryActionFactory directoryActionFactory;
        private ISystemLockService systemLockService;
        /// <summary>
        /// Built directly in GetServicesFromCore rather than looked up. It is needed before the BSE
        /// image simulator and the BSE calibration service are created.
        /// </summary>
        private IOpenCV openCV;
        /// <summary>
        /// The first SEM microscope manager that belongs to the SEM plugin and is connected at
        /// setup time. It stays null when none is found, and in that case CreateWorkflows skips
        /// both workflows.
        /// </summary>
        private IMicroscopeManager semMicroscopeManager;

        #endregion

        #region Mineralogy Services

        /// <summary>
        /// Services built by this plugin in CreateMineralogyServices. Many are passed into one
        /// another, so the order in which they are assigned there matters.
        /// </summary>
        private IMineralogyLayerDataService mineralogyLayerDataService;
        private IFile fileWrap;
        private IDirectory directoryWrap;
        private IPath pathWrap;
        private IMineralogySystemDataService mineralogySystemDataService;
        private IMineralogyLoggingService mineralogyLoggingService;
        private IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private IDirectoryCopierFactory directoryCopierFactory;
        private IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;
        private INanominLayerDataHelper nanominLayerDataHelper;
        private INanominDatabaseService nanominDatabaseService;
        private INearbyMineralFinderService nearbyMineralFinderService;
        private IXRayDbContextFactoryFactory xrayDbFactoryFactory;
        private ISampleFiducialService sampleFiducialService;
        private IMineralogyCsvImportService mineralogyCsvImportService;
        private IMineralogyTileSetExportService mineralogyTileSetExportService;
        private ISegmentationSettingsFileHandlerService segmentationSettingsFileHandlerService;
        private INanominAppService nanominAppService;
        private IMeltetraDatabaseSyncService meltetraDatabaseSyncService;
        private IMeltetraDatabaseService meltetraDatabaseService;
        private IRecipeService recipeService;
        private IMiningTagSuggestionsFileHandler miningTagSuggestionsFileHandler;
        private IMiningTagSuggestionService miningTagSuggestionService;
        private IMineralogyDataExporter mineralogyDataExporter;
        private IMineralogyExportProcessFactory exportProcessFactory;
        private IBrukerServiceConnectionFactory brukerServiceConnectionFactory;
        private IBrukerConnectionService brukerConnectionService;
        private IElementSpectraService elementSpectraService;
        private IMineralCalculationService mineralCalculationService;
        private IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;
        private IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory;
        private ILongCountMineralJudgeFactory longCountMineralJudgeFactory;
        private IImageCreationService imageCreationService;
        private IAcquisitionService acquisitionService;
        private IAcquisitionDatabaseService databaseService;
        private IMeltetraDatabaseAccessorFactory meltetraDatabaseAccessorFactory;
        /// <summary>
        /// Second accessor factory over the snapshot reference database. It is kept apart from
        /// meltetraDatabaseAccessorFactory, which uses the default reference database.
        /// </summary>
        private IMeltetraDatabaseAccessorFactory meltetraSnapShotDatabaseAccessorFactory;
        private IElementColorService elementColorService;
        private IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation;
        private IMineralogyMiningTagValidation mineralogyMiningTagValidation;
        private IMineralogyTileSetTemplateService mineralogyTileSetTemplateService;
        private ITaskWrapper taskWrapper;
        private INanominBsePyramidInfo nanominBsePyramidInfo;
        private NanominWcfService nanominWcfService;
        private IStandardLocationFileHandler standardLocationsFileHandler;
        private IStandardsService standardsService;
        private IStandardPositioningService standardPositioningService;
        private IBrukerDetectorPreparationFactory brukerDetectorPreparationFactory;
        private IXRayAcquisitionProgressTrackerFactory xRayAcquisitionProgressTrackerFactory;
        private IParticleFilterFactory particleFilterFactory;
        private IScanMapFactory scanMapFactory;
        private ISystemConfigurationValidation systemConfigurationValidation;
        private IImageProperties imageProperties;
        private IBseCalibrationService bseCalibrationService;
        private IEmbeddedResourceReader embeddedResourceReader;
        private IBseCalibrationMineralChoiceService bseCalibrationMineralChoiceService;
        /// <summary>
        /// Reference database context factory pointed at the snapshot file next to the default
        /// reference database file.
        /// </summary>
        private IMineralReferenceDbContextFactory mineralReferenceSnapShotDbContextFactory;
        private IPeakAlignmentResampler peakAlignmentResampler;
        private IXRayAcquisitionFactory xRayAcquisitionFactory;
        private IXRayProcessorFactory xRayProcessorFactory;

        #endregion

        /// <summary>
        /// Workflows built during setup. GetWorkflows returns this same list instance to the host.
        /// </summary>
        private readonly List<IWorkflow> mineralogyPluginWorkflows = new List<IWorkflow>();

        /// <summary>
        /// Objects searched by GetService and GetServices. They return the entries that can be cast
        /// to the requested type.
        /// </summary>
        private readonly List<object> pluginList = new List<object>();

        /// <summary>
        /// Watchers created in CreateWatchers. Keeping them in fields keeps them referenced for the
        /// plugin's lifetime.
        /// </summary>
        MineralogyTileSyncService mineralogyTileSyncService;
        MineralogyJobWatcher mineralogyJobWatcher;
        MineralogyTileLayerNameMonitor mineralogyTileLayerNameMonitor;
        BSEImageSimulator bseImageSimulator;

        /// <summary>
        /// Set once in SetupPlugin from the licence service, before any service that reads
        /// IsPluginEnabled is created.
        /// </summary>
        private bool isLicensed;
        private bool isTrialLicense;

        /// <summary>
        /// Does no work, because MEF instantiates the class before the host has services to offer.
        /// Initialize performs the setup.
        /// </summary>
        public MineralogyPlugin()
        {
        }

        /// <summary>
        /// Performs the whole setup in dependency order. Core services come first. The mineralogy
        /// logger must exist before the wrappers and services that receive it. Licence flags and
        /// the microscope manager must be known before CreateMineralogyServices, because services
        /// built there capture them. Job engines, watchers and UI controls come after the services
        /// they consume.
        /// </summary>
        private void SetupPlugin(IServiceLocator coreServiceContainer)
        {
            // Any exception during setup is logged and rethrown, so the host sees a failed
            // initialisation rather than a partly wired plugin.
            try
            {
                GetServicesFromCore(coreServiceContainer);

                // Wraps the core logging service. It is created before everything else that takes
                // mineralogyLoggingService.
                mineralogyLoggingService = new MineralogyLoggingService(loggingService);

                Get3rdPartyHelpers();

                // Full licence for the Mineralogy option. Together with the trial flag it decides
                // whether the settings tab and the enabled-only controls appear.
                isLicensed = licenseService.GetLicense(LicenseOptionName.Mineralogy).IsActivated;
                isTrialLicense = licenseService.IsTrialLicense;

                // Picks the first manager whose PluginGuid matches the SEM plugin and that reports
                // IsConnected. FirstOrDefault yields null when the sequence has no match.
                semMicroscopeManager = coreServiceContainer.GetServices<IMicroscopeManager>()
                    .FirstOrDefault(mm => mm.PluginGuid == SemApi.SemPluginGuid && mm.IsConnected);

                // Built from the OpenCV instance created in GetServicesFromCore. The same
                // simulator is shared by the segmentation workflow's threshold step and by the
                // tile acquisition registered with the SEM API.
                bseImageSimulator = new BSEImageSimulator(openCV);

                CreateMineralogyServices(coreServiceContainer);

                CreateJobEngines();

                CreateWatchers();

                // Registered with the global MapsServices container on every setup, independent of
                // licence or enabled state. It reuses the services built just above.
                MapsServices.Current.AddService(new MineralogyLayerExportHandler(directoryCopierFactory, nanominDatabaseService,
                    directoryWrap, nanominBsePyramidInfo, configurationProvider, fileWrap, pathWrap,
                    mineralogyTileSetDataLocationService, licenseService, mineralogyLayerDataService));

                // The settings tab needs only a full or trial licence, not the PluginEnabled
                // setting. So it is still added when the plugin is switched off in settings, while
                // the block below is not.
                if (isLicensed || isTrialLicense)
                {
                    CreatePluginSettingsTab();
                }

                // Tabs, workflows, status bar, menus and the external connection checks start only
                // when the plugin is enabled.
                if (IsPluginEnabled)
                {
                    CreateTileSetTabs(isLicensed);
                    CreateWorkflows(bseImageSimulator);
                    CreateOnlyLicensedControls();

                    // Starts the WCF connection attempts only after all services exist, because
                    // the WCF service was built with the sync service and settings.
                    nanominWcfService.StartConnectionAttempts();

                    brukerConnectionService.TestBrukerConnection();
                }

                // Runs for every successful setup, enabled or not. The flag passed in is the
                // full-licence flag alone, not the trial flag.
                InjectIntoSemApi(isLicensed);
            }
            catch (Exception ex)
            {
                // Logs the full exception text, then wraps the original as the inner exception of
                // a new one whose message is that same text.
                mineralogyLoggingService.Error(ex.ToString(), ex);

                throw new Exception(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// Both workflows need a microscope manager. With no connected SEM manager found at setup,
        /// no workflow is created and GetWorkflows returns an empty list.
        /// </summary>
        private void CreateWorkflows(BSEImageSimulator bseImageSimulator)
        {
            if (semMicroscopeManager != null)
            {
                CreateSegmentationWizardWorkflow(bseImageSimulator);
                CreateStandardsSetupWorkflow();
            }
        }

        /// <summary>
        /// Builds the four-step segmentation wizard. The steps share one workflow object: the
        /// split-strength calculators and each step receive it. Each step is then wrapped by a view
        /// model, a view bound to that view model, and a container that pairs the step with its
        /// view for the UI population service.
        /// </summary>
        private void CreateSegmentationWizardWorkflow(BSEImageSimulator bseImageSimulator)
        {
            // The workflow receives the layer data and segmentation settings file services, which
            // SaveSettingsStep and GrainSplitStep also use.
            var workflow = new SegmentationWizardWorkflow(workflowService, mineralogyLayerDataService, segmentationSettingsFileHandlerService, dispatcherService);

            // Both calculators are built on the workflow itself, and each is passed to its
            // matching split step below.
            var particleSplitStrengthCalculator = new ParticleSplitStrengthCalculator(workflow);
            var grainSplitStrengthCalculator = new GrainSplitStrengthCalculator(workflow);

            //Steps
            var bseThresholdStep = new BseThresholdStep(workflow, semMicroscopeManager, dialogService, bseImageSimulator, mineralogyPluginSettingsService);
            var particleSplitStep = new ParticleSplitStep(workflow, particleSplitStrengthCalculator);
            var grainSplitStep = new GrainSplitStep(workflow, grainSplitStrengthCalculator, mineralogyLayerDataService);
            var saveSettingsStep = new SaveSettingsStep(workflow, mineralogyLayerDataService, segmentationSettingsFileHandlerService);

            // The list order is the step order of the wizard: BSE threshold, particle split, grain
            // split, then save settings. Reordering it changes the sequence the user goes through.
            workflow.Steps = new List<IWorkflowStep>
            {
                bseThresholdStep,
                particleSplitStep,
                grainSplitStep,
                saveSettingsStep,
            };

            // View models wrap the steps created above. Only the threshold view model receives the
            // histogram service.
            var bseThresholdStepViewModel = new BseThresholdStepViewModel(bseThresholdStep, histogramService, dialogService, dispatcherService);
            var particleSplitStepViewModel = new ParticleSplitStepViewModel(particleSplitStep, dialogService, dispatcherService, mineralogyLoggingService);
            var grainSplitStepViewModel = new GrainSplitStepViewModel(grainSplitStep, dialogService, dispatcherService, mineralogyLoggingService);
            var saveSettingsStepViewModel = new SaveSettingsStepViewModel(saveSettingsStep);

            var bseThresholdStepView = new BseThresholdStepView { DataContext = bseThresholdStepViewModel };
            var particleSplitStepView = new ParticleSplitStepView { DataContext = particleSplitStepViewModel };
            var grainSplitStepView = new GrainSplitStepView { DataContext = grainSplitStepViewModel };
            var saveSettingsStepView = new SaveSettingsStepView { DataContext = saveSettingsStepViewModel };

            // Each container links a step to its view so the host can show the right control for
            // the active step.
            var bseThresholdContainer = new WorkflowStepControlContainer(bseThresholdStep, bseThresholdStepView);
            var particleSplitStepContainer = new WorkflowStepControlContainer(particleSplitStep, particleSplitStepView);
            var grainSplitStepContainer = new WorkflowStepControlContainer(grainSplitStep, grainSplitStepView);
            var saveSettingsStepContainer = new WorkflowStepControlContainer(saveSettingsStep, saveSettingsStepView);

            uiPopulationService.AddControl(bseThresholdContainer);
            uiPopulationService.AddControl(particleSplitStepContainer);
            uiPopulationService.AddControl(grainSplitStepContainer);
            uiPopulationService.AddControl(saveSettingsStepContainer);

            // Added only after its steps and controls are registered, so the list never holds a
            // half-built workflow.
            mineralogyPluginWorkflows.Add(workflow);
        }

        /// <summary>
        /// Builds a single-step workflow for setting up mineral standards. It follows the same
        /// step, view model, view and container pattern as the segmentation wizard.
        /// </summary>
        private void CreateStandardsSetupWorkflow()
        {
            var workflow = new MineralogyStandardsSetupWorkflow(acquisitionJobDirector, mineralogyLayerDataService, layersManagerService);

            // The step uses the microscope manager together with the positioning and standards
            // services built in CreateMineralogyServices. Those services must exist before this
            // runs.
            var mineralogyStandardsSetupStep = new MineralogyStandardsSetupStep(workflow, semMicroscopeManager, standardPositioningService, standardsService);

            workflow.Steps = new List<IWorkflowStep>
            {
                mineralogyStandardsSetupStep
            };

            var mineralogyStandardsSetupStepViewModel = new MineralogyStandardsSetupStepViewModel(mineralogyStandardsSetupStep);

            var mineralogyStandardsSetupStepView = new MineralogyStandardsSetupStepView { DataContext = mineralogyStandardsSetupStepViewModel };

            var mineralogyStandardsSetupStepContainer = new WorkflowStepControlContainer(mineralogyStandardsSetupStep, mineralogyStandardsSetupStepView);

            uiPopulationService.AddControl(mineralogyStandardsSetupStepContainer);

            mineralogyPluginWorkflows.Add(workflow);
        }

        /// <summary>
        /// Reads every core dependency from the locator. Each field takes whatever GetService
        /// returns for that interface.
        /// </summary>
        private void GetServicesFromCore(IServiceLocator coreServiceContainer)
        {
            loggingService = coreServiceContainer.GetService<ILoggingService>();
            licenseService = coreServiceContainer.GetService<ILicenseService>();
            configurationProvider = coreServiceContainer.GetService<IConfigurationProvider>();
            selectionService = coreServiceContainer.GetService<ISelectionService>();
            layersManagerService = coreServiceContainer.GetService<ILayersManagerService>();
            applicationService = coreServiceContainer.GetService<IApplicationService>();
            dialogService = coreServiceContainer.GetService<IDialogService>();
            coreDialogService = coreServiceContainer.GetService<ICoreDialogService>();
            dialogFactoryService = coreServiceContainer.GetService<IDialogFactoryService>();
            acquisitionJobDirector = coreServiceContainer.GetService<IAcquisitionJobDirector>();
            processingJobDirector = coreServiceContainer.GetService<IProcessingJobDirector>();
            viewLookupService = coreServiceContainer.GetService<IViewLookupService>();
            dispatcherService = coreServiceContainer.GetService<IDispatcherService>();
            stitchingService = coreServiceContainer.GetService<IStitchingService>();
            workflowService = coreServiceContainer.GetService<IWorkflowService>();
            automationStateService = coreServiceContainer.GetService<IAutomationStateService>();
            imageDataService = coreServiceContainer.GetService<IImageDataService>();
            holderService = coreServiceContainer.GetService<IHolderService>();
            projectManagerService = coreServiceContainer.GetService<IProjectManagerService>();
            tileSetTemplateService = coreServiceContainer.GetService<ITileSetTemplatesService>();
            histogramService = coreServiceContainer.GetService<IHistogramService>();
            uiPopulationService = coreServiceContainer.GetService<IUIPopulationService>();
            menuPopulationService = coreServiceContainer.GetService<IMenuPopulationService>();
            stitchingNotificationService = coreServiceContainer.GetService<IStitchingNotificationService>();
            addJobEngineService = coreServiceContainer.GetService<IAddJobEngineService>();
            systemLockService = coreServiceContainer.GetService<ISystemLockService>();

            // These two are created locally, not looked up. openCV must exist before SetupPlugin
            // builds the BSE image simulator.
            directoryActionFactory = new DirectoryActionFactory();
            openCV = new OpenCV();
        }

        /// <summary>
        /// Creates the file, directory and path wrappers. They must exist before
        /// CreateMineralogyServices and the export handler, which receive them.
        /// </summary>
        private void Get3rdPartyHelpers()
        {
            fileWrap = new FileWrap();
            directoryWrap = new DirectoryWrap();
            pathWrap = new PathWrap();
        }

        /// <summary>
        /// Builds the plugin's service graph. The settings service is created first because
        /// IsPluginEnabled, read later in this method, depends on it. The system data service comes
        /// before the file handlers that take its MineralogySystemDirectory. A single migrator
        /// service, with two providers, is shared by the X-ray database factory and both reference
        /// database factories.
        /// </summary>
        private void CreateMineralogyServices(IServiceLocator coreServiceContainer)
        {
            // Receives the trial flag that SetupPlugin set just before calling this method.
            mineralogyPluginSettingsService = new MineralogyPluginSettingsService(configurationProvider, isTrialLicense);

            directoryCopierFactory = new DirectoryCopierFactory();

            mineralogySystemDataService = new MineralogySystemDataService(mineralogyLoggingService, configurationProvider, pathWrap, directoryWrap, directoryCopierFactory);

            embeddedResourceReader = new EmbeddedResourceReader();

            bseCalibrationMineralChoiceService = new BseCalibrationMineralChoiceService(embeddedResourceReader);

            nanominBsePyramidInfo = new NanominBsePyramidInfo();

            imageProperties = new ImageProperties();

            // Declares a local peakAlignmentResampler. The later assignment in this method and the
            // data loader factory use this local.
            IPeakAlignmentResampler peakAlignmentResampler = new PeakAlignmentResampler();

            IMeasurementSetupCsvParser measurementSetupCsvParser = new MeasurementSetupCsvParser();
            IDataContractSerializerWrapperFactory dataContractSerializerWrapperFactory = new DataContractSerializerWrapperFactory();
            ISampleSegmentationSettingsFileHandler sampleSegmentationSettingsFileHandler = new SampleSegmentationSettingsFileHandler();
            taskWrapper = new TaskWrapper();
            NetworkToUncPathConverter networkToUncPathConverter = new NetworkToUncPathConverter();

            Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData.IMapsMineralogyDataFileHandler mapsMineralogyDataFileHandler =
                new MapsMineralogyDataFileHandler();
            IBseStitchedPyramidFinder bseStitchedPyramidFinder = new BseStitchedPyramidFinder(directoryWrap);
            IWriteAccessChecker writeAccessChecker = new WriteAccessChecker(mineralogyLoggingService);
            IElementClassifierFactory elementClassifierFactory = new ElementClassifierFactory();
            IMeasuredSpectrumFactoryBuilder measuredSpectrumFactoryBuilder = new MeasuredSpectrumFactoryBuilder();
            IElementImageDrawer elementImageDrawer = new ElementImageDrawer();
            ILongAcquisitionBatchCalculator longAcquisitionBatchCalculator = new LongAcquisitionBatchCalculator();
            ILongAcquisitionDwellCalculator longAcquisitionDwellCalculator = new LongAcquisitionDwellCalculator();
            IStitchingCalculator stitchingCalculator = new StitchingCalculator(stitchingService);
            MineralogyAnnotationManager mineralogyAnnotationManager = new MineralogyAnnotationManager();
            // Names are fully qualified here to pick the plugin's own ImagePyramidReader type.
            Maps.Mineralogy.Plugin.Common.Interfaces.IImagePyramidReader imagePyramidReader = new Maps.Mineralogy.Plugin.Common.Interfaces.ImagePyramidReader();

            //xray
            xRayAcquisitionProgressTrackerFactory = new XRayAcquisitionProgressTrackerFactory();

            // Shared by the layer data service and the database service created later, so both
            // read layer data through the same helper.
            nanominLayerDataHelper = new NanominLayerDataHelper(configurationProvider);

            mineralogyTileSetParameterValidation = new MineralogyTileSetParameterValidation();
            mineralogyMiningTagValidation = new MineralogyMiningTagValidation();

            elementSpectraService = new ElementSpectraService();
            mineralCalculationService = new MineralCalculationService();
            // The same nearby mineral finder instance is passed to MineralService and to the
            // reference data loader factory.
            nearbyMineralFinderService = new NearbyMineralFinderServiceAsNullOnly();

            IMineralogyCsvImportValidation mineralogyCsvImportValidation = new MineralogyCsvImportValidation(holderService, measurementSetupCsvParser,
                tileSetTemplateService, mineralogyMiningTagValidation, coreDialogService);

            // Stores suggestions under the mineralogy system directory. This requires
            // mineralogySystemDataService to be assigned first.
            miningTagSuggestionsFileHandler = new MiningTagSuggestionsFileHandler(mineralogySystemDataService.MineralogySystemDirectory, fileWrap, dataContractSerializerWrapperFactory, mineralogyLoggingService);

            // Both caches are keyed by this plugin's guid and read from the core container. The
            // layer data service built next wraps them.
            var tileDataCache = new TileLayerDataCache<MineralogyTileSetParameters>(PluginGuid, coreServiceContainer);
            var annotationDataCache = new AnnotationLayerDataCache<MineralogyFiducialLayerData>(PluginGuid, coreServiceContainer);

            //Plugin Services
            mineralogyLayerDataService = new MineralogyLayerDataService(tileDataCache, annotationDataCache, nanominLayerDataHelper, layersManagerService, directoryWrap);

            // Resolves where tile set data lives from layer information and configuration. The
            // exporter, context menu and processor factory all take this one instance.
            mineralogyTileSetDataLocationService = new MineralogyTileSetDataLocationService(layersManagerService, configurationProvider, pathWrap);

            // Receives the microscope manager as found in SetupPlugin, which may be null.
            sampleFiducialService = new SampleFiducialService(holderService, semMicroscopeManager, mineralogyLayerDataService, layersManagerService, mineralogyAnnotationManager, projectManagerService, selectionService);

            mineralogyCsvImportService = new MineralogyCsvImportService(layersManagerService, measurementSetupCsvParser, holderService,
                tileSetTemplateService, mineralogyLayerDataService, mineralogyCsvImportValidation, semMicroscopeManager);

            mineralogyTileSetExportService = new MineralogyTileSetExportService(directoryWrap, mineralogyPluginSettingsService, writeAccessChecker);

            segmentationSettingsFileHandlerService =
                new SegmentationSettingsFileHandlerService(sampleSegmentationSettingsFileHandler, configurationProvider, dialogService, mineralogySystemDataService.MineralogySystemDirectory);

            // IsPluginEnabled is evaluated once here and passed as a plain bool. The same holds
            // for the image creation and database services below. Changing the setting later does
            // not update what these services were given.
            miningTagSuggestionService = new MiningTagSuggestionService(applicationService, miningTagSuggestionsFileHandler, IsPluginEnabled);
            peakAlignmentResampler = new PeakAlignmentResampler();

            ILogicMigration liveTimeLogicMigration = new MineralLiveTimeLogicMigration(new MineralService(nearbyMineralFinderService));

            // Both migration providers are registered before any database factory receives the
            // migrator service.
            MigratorService migratorService = new MigratorService(new MigratedDatabaseCacheManager());

            Rendario.Applications.SelveLix.Database.Fluent.Provider.MigratorProvider migratorProvider = new Rendario.Applications.SelveLix.Database.Fluent.Provider.MigratorProvider();
            Rendario.Applications.SelveLix.Database.Fluent3.Provider.MigratorProvider migratorProvider3 = new Rendario.Applications.SelveLix.Database.Fluent3.Provider.MigratorProvider();

            migratorService.AddProvider(migratorProvider);
            migratorService.AddProvider(migratorProvider3);

            xrayDbFactoryFactory = new XRayDbContextFactoryFactory(liveTimeLogicMigration, migratorService);

            mineralReferenceDbContextFactory = new MineralReferenceDbContextFactory(migratorService, liveTimeLogicMigration);
            // Puts the snapshot database in the same folder as the default reference database. For
            // example, a reference path of D:\Ref\ref.db gives
            // D:\Ref\MineralReferenceStandardSnapShot.db.
            string snapShotDbPath = Path.Combine(Directory.GetParent(DataLocation.GetReferenceDbFilePath()).FullName, $"MineralReferenceStandardSnapShot.db");
            mineralReferenceSnapShotDbContextFactory = new MineralReferenceDbContextFactory(migratorService, liveTimeLogicMigration, snapShotDbPath);

            mineralReferenceDataLoaderFactory = new MineralReferenceDataLoaderFactory(elementSpectraService, mineralCalculationService,
                nearbyMineralFinderService, peakAlignmentResampler);

            longCountMineralJudgeFactory = new LongCountMineralJudgeFactory(mineralReferenceDataLoaderFactory, mineralogyLoggingService);

            // Two accessor factories share one data loader factory but open different databases:
            // the default reference file and the snapshot file.
            meltetraDatabaseAccessorFactory = new MeltetraDatabaseAccessorFactory(mineralReferenceDataLoaderFactory, mineralReferenceDbContextFactory);
            meltetraSnapShotDatabaseAccessorFactory = new MeltetraDatabaseAccessorFactory(mineralReferenceDataLoaderFactory, mineralReferenceSnapShotDbContextFactory);

            mineralogyTileSetTemplateService = new MineralogyTileSetTemplateService(mineralogyLoggingService, mineralogySystemDataService,
                dataContractSerializerWrapperFactory, pathWrap, fileWrap);

            databaseService = new AcquisitionDatabaseService(xrayDbFactoryFactory, mineralogyLoggingService);

            elementColorService = new ElementColorService(mineralogyLoggingService, mineralReferenceDbContextFactory);

            imageCreationService = new ImageCreationService(mineralogyLoggingService, mineralReferenceDbContextFactory, elementImageDrawer, IsPluginEnabled, false);

            // Created before the recipe and WCF services, which need it directly or through the
            // sync service. The two dependencies it needs back from them are supplied afterwards
            // through SetMessyDependencies.
            var nanominAppService = new NanominAppService(networkToUncPathConverter, dispatcherService, mineralogyLoggingService);

            meltetraDatabaseSyncService = new MeltetraDatabaseSyncService(IsPluginEnabled, mineralogyPluginSettingsService, nanominAppService,
                mineralogyLoggingService, mineralReferenceDbContextFactory);

            meltetraDatabaseService = new MeltetraDatabaseService(IsPluginEnabled, mineralogyLoggingService, meltetraDatabaseAccessorFactory, meltetraSnapShotDatabaseAccessorFactory,
                meltetraDatabaseSyncService);

            recipeService = new RecipeService(mineralogyLoggingService, meltetraDatabaseService, nanominAppService);

            nanominWcfService = new NanominWcfService(mineralogyPluginSettingsService, meltetraDatabaseSyncService, mineralogyLoggingService);

            // Closes the cycle between the app service, the recipe service and the WCF service.
            // Until this call the app service has neither of them.
            nanominAppService.SetMessyDependencies(recipeService, nanominWcfService);

            // The field is assigned only after the cycle is closed. Later consumers such as the
            // tile set acquisition view model read the field.
            this.nanominAppService = nanominAppService;

            //nanominDatabaseService
            var nanominDatabaseFactory = new NanominDatabaseFactory(xrayDbFactoryFactory);
            // Combines stitching calculations, layer data and image pyramid reading over databases
            // created through the shared X-ray database factory.
            nanominDatabaseService = new NanominDatabaseService(stitchingCalculator, nanominLayerDataHelper, nanominDatabaseFactory, imagePyramidReader,
                nanominBsePyramidInfo, mineralogyLayerDataService);

            mineralogyDataExporter = new MineralogyDataExporter(mineralogyTileSetDataLocationService, directoryWrap, configurationProvider,
                mineralogyLayerDataService, mapsMineralogyDataFileHandler, directoryActionFactory);

            // Computes positions from sample fiducials and layer data for the export process
            // factory.
            IPositionsCalculator ipositioncalc = new PositionsCalculator(sampleFiducialService, mineralogyLayerDataService);

            exportProcessFactory = new MineralogyExportProcessFactory(mineralogyLoggingService, mineralogyLayerDataService, nanominAppService,
                nanominDatabaseService, bseStitchedPyramidFinder, ipositioncalc, mineralogyDataExporter, directoryActionFactory);

            // The connection factory reads settings and the database service. The connection
            // service is built on that factory and is then shared by acquisition, detector
            // preparation, the job watcher and the status bar.
            brukerServiceConnectionFactory = new BrukerServiceConnectionFactory(mineralogyPluginSettingsService, mineralogyLoggingService, meltetraDatabaseService);
            brukerConnectionService = new BrukerConnectionService(mineralogyLoggingService, brukerServiceConnectionFactory, mineralogyPluginSettingsService);

            particleFilterFactory = new ParticleFilterFactory();
            bseCalibrationService = new BseCalibrationService(openCV, fileWrap);
            // The scan map factory uses a fresh particle finder together with the BSE calibration
            // and segmentation settings services.
            scanMapFactory = new ScanMapFactory(mineralogyLoggingService, mineralogyLayerDataService, new ParticlesFinder(), bseCalibrationService, segmentationSettingsFileHandlerService);

            xRayAcquisitionFactory = new XRayAcquisitionFactory(mineralogyLoggingService, brukerConnectionService, longAcquisitionDwellCalculator, longAcquisitionBatchCalculator, mineralogyPluginSettingsService);
            xRayProcessorFactory = new XRayProcessorFactory(mineralogyLoggingService, mineralogyPluginSettingsService, databaseService,
                meltetraDatabaseService, elementClassifierFactory, measuredSpectrumFactoryBuilder, longCountMineralJudgeFactory,
                mineralogyTileSetDataLocationService, mineralogyLayerDataService, segmentationSettingsFileHandlerService, imageProperties);

            brukerDetectorPreparationFactory = new BrukerDetectorPreparationFactory(mineralogyLoggingService, brukerConnectionService, imageProperties);

            systemConfigurationValidation = new SystemConfigurationValidation(mineralogyLoggingService, mineralogyPluginSettingsService, meltetraDatabaseService);

            // Acquisition brings together the connection, X-ray acquisition and processing,
            // detector preparation, scan map and validation services built above. It must
            // therefore be created after them.
            acquisitionService = new AcquisitionService(brukerConnectionService, imageCreationService, mineralogyPluginSettingsService, mineralogyLoggingService,
                xRayAcquisitionFactory, xRayProcessorFactory, meltetraDatabaseService, brukerDetectorPreparationFactory, scanMapFactory,
                systemConfigurationValidation, xRayAcquisitionProgressTrackerFactory, imageProperties, mineralogyLayerDataService);

            // Standards are read through a file handler rooted in the system data service. The
            // positioning service works through the microscope manager, which may be null.
            standardLocationsFileHandler = new StandardLocationsFileHandler(mineralogySystemDataService, pathWrap, fileWrap, dataContractSerializerWrapperFactory);

            standardsService = new StandardsService(standardLocationsFileHandler);

            standardPositioningService = new StandardPositioningService(semMicroscopeManager);
        }

        /// <summary>
        /// Registers the export job engine with the core, so export jobs can run whether or not the
        /// plugin is enabled.
        /// </summary>
        private void CreateJobEngines()
        {
            var mineralogyExportJobEngine = new MineralogyExportJobEngine(mineralogyLoggingService, exportProcessFactory, mineralogyPluginSettingsService,
                dialogService, mineralogyTileSetExportService);

            addJobEngineService.AddJobEngine(mineralogyExportJobEngine);
        }

        /// <summary>
        /// Creates watchers over layers, jobs and selection. They are held in fields and not called
        /// again from this class.
        /// </summary>
        private void CreateWatchers()
        {
            mineralogyTileSyncService = new MineralogyTileSyncService(nanominDatabaseService, layersManagerService, dialogService, taskWrapper);

            mineralogyTileLayerNameMonitor = new MineralogyTileLayerNameMonitor(licenseService,
                selectionService, nanominDatabaseService);

            mineralogyJobWatcher = new MineralogyJobWatcher(acquisitionJobDirector, processingJobDirector, stitchingNotificationService,
                mineralogyLayerDataService, layersManagerService, brukerConnectionService, stitchingService);
        }

        /// <summary>
        /// Builds the acquisition settings tab and the mining tags tab, each a view bound to its
        /// view model inside a tab control. The flag passed in is the full-licence flag, so under a
        /// trial licence these controls receive false even though they are shown.
        /// </summary>
        private void CreateTileSetTabs(bool isLicensed)
        {
            MineralogyTileSetAcquisitionSettingsView mineralogyTileSetAcquisitionSettingsView = new MineralogyTileSetAcquisitionSettingsView();
            MineralogyTileSetAcquisitionSettingsViewModel mineralogyTileSetAcquisitionSettingsViewModel =
                new MineralogyTileSetAcquisitionSettingsViewModel(isLicensed, selectionService, mineralogyLayerDataService, dialogFactoryService,
                segmentationSettingsFileHandlerService, workflowService, acquisitionJobDirector, dialogService,
                mineralogyTileSetParameterValidation, recipeService, nanominAppService, dispatcherService, semMicroscopeManager,
                histogramService, meltetraDatabaseService, bseCalibrationMineralChoiceService, mineralogyPluginSettingsService);

            mineralogyTileSetAcquisitionSettingsView.DataContext = mineralogyTileSetAcquisitionSettingsViewModel;

            // The icon key, title and numeric value are passed as given to the tab control.
            MineralogyTileSetTabControl mineralogyTileSetAcquisitionSettingsTabControl =
                new MineralogyTileSetTabControl(mineralogyTileSetAcquisitionSettingsView, "experiment.spectrum.32x.img",
                "Mineralogy Acquisition", 100, isLicensed, mineralogyLayerDataService);

            MineralogyTileSetMiningTagsView mineralogyTileSetMiningTagsView = new MineralogyTileSetMiningTagsView();
            MineralogyTileSetMiningTagsViewModel mineralogyTileSetMiningTagsViewModel = new MineralogyTileSetMiningTagsViewModel(isLicensed, selectionService, mineralogyLayerDataService,
                mineralogyMiningTagValidation, miningTagSuggestionService, miningTagSuggestionsFileHandler, dialogService, acquisitionJobDirector, semMicroscopeManager);

            mineralogyTileSetMiningTagsView.DataContext = mineralogyTileSetMiningTagsViewModel;

            MineralogyTileSetTabControl mineralogyTileSetMiningTagsTabControl =
                new MineralogyTileSetTabControl(mineralogyTileSetMiningTagsView, "status.report.img", "Mining Tags", 110, isLicensed, mineralogyLayerDataService);

            uiPopulationService.AddControl(mineralogyTileSetAcquisitionSettingsTabControl);
            uiPopulationService.AddControl(mineralogyTileSetMiningTagsTabControl);
        }

        /// <summary>
        /// Binds the settings view model to its tab and registers it under this plugin's guid with
        /// the key "SettingsTab.Mineralogy".
        /// </summary>
        private void CreatePluginSettingsTab()
        {
            MineralogyPluginSettingTab mineralogyPluginSettingTab = new MineralogyPluginSettingTab();

            MineralogyPluginSettingsViewModel viewModel = new MineralogyPluginSettingsViewModel(mineralogyPluginSettingsService, dialogService, mineralogyTileSetExportService, licenseService, acquisitionJobDirector, processingJobDirector);

            mineralogyPluginSettingTab.DataContext = viewModel;

            uiPopulationService.AddControl(new SettingsTabControlPlugin(mineralogyPluginSettingTab, PluginGuid, "SettingsTab.Mineralogy", viewModel, false));
        }

        /// <summary>
        /// Adds the status bar connection view, three menu add-ons and three dialog view mappings.
        /// It runs only when the plugin is enabled.
        /// </summary>
        private void CreateOnlyLicensedControls()
        {

            ConnectionStatusView connectionStatusView = new ConnectionStatusView();
            ConnectionStatusViewModel connectionStatusViewModel = new ConnectionStatusViewModel
            (
                brukerConnectionService, nanominWcfService,
                mineralogyPluginSettingsService, dispatcherService
            );

            connectionStatusView.DataContext = connectionStatusViewModel;

            uiPopulationService.AddControl(new Controls.ConnectionStatusControl.StatusBarControl(connectionStatusView));

            // Each add-on registers a factory, not a control. Every invocation builds a new view
            // with a new view model. The argument passed to the factory is not used.
            menuPopulationService.RegisterMenuAddon("mainViewerContextMenu", PluginGuid, a =>
            {
                return new Maps.Mineralogy.Plugin.Controls.ContextMenus.TileContextMenuView()
                {
                    DataContext = new Maps.Mineralogy.Plugin.Controls.ContextMenus.TileContextMenuViewModel
                        (
                            selectionService, directoryWrap, mineralogyTileSetDataLocationService
                        )
                };
            });

            // A second add-on for the same context menu key. Both entries are registered under
            // this plugin's guid.
            menuPopulationService.RegisterMenuAddon("mainViewerContextMenu", PluginGuid, a =>
            {
                return new Maps.Mineralogy.Plugin.Controls.ContextMenus.AddMineralogyFiducialContextMenuView()
                {
                    DataContext = new Maps.Mineralogy.Plugin.Controls.ContextMenus.AddMineralogyFiducialContextMenuViewModel
                    (
                        mineralogyLoggingService, sampleFiducialService, dialogService
                    )
                };
            });

            // Adds the mineralogy items to the main menu bar, including CSV import through the
            // import service.
            menuPopulationService.RegisterMenuAddon("menuBar", PluginGuid, menuGuid =>
            {
                return new MineralogyMenuItemsView
                {
                    DataContext = new MineralogyMenuItemsViewModel
                    (
                        mineralogyLoggingService, mineralogyCsvImportService, dialogService, dialogFactoryService, mineralogyPluginSettingsService
                    )
                };
            });

            // Maps each dialog view model type to a factory for its view, so dialogs opened with
            // these view models can be given a view.
            viewLookupService.RegisterView<SelectElementsViewModel>(() => new SelectElementsView());
            viewLookupService.RegisterView<Controls.TileSetTabs.MiningTags.EditMiningTagsDialog.EditMiningTagsViewModel>(()
                => new Controls.TileSetTabs.MiningTags.EditMiningTagsDialog.EditMiningTagsView());
            viewLookupService.RegisterView<Maps.Mineralogy.Plugin.Controls.AddBseSearchRange.AddBseSearchRangeViewModel>(()
                => new Maps.Mineralogy.Plugin.Controls.AddBseSearchRange.AddBseSearchRangeView());
        }

        /// <summary>
        /// Registers five objects with the global SEM API: tile acquisition, BSE calibration
        /// auto-function, tile set copy handler, tile set validation and template handler, and time
        /// estimation. They depend on services from CreateMineralogyServices and on the BSE
        /// simulator, so this must run last.
        /// </summary>
        private void InjectIntoSemApi(bool isLicensed)
        {
            var tileAcquisition = new MineralogyTileAcquisition(mineralogyLoggingService, mineralogyLayerDataService, imageDataService, layersManagerService,
                acquisitionService, mineralogyPluginSettingsService, bseImageSimulator, elementColorService, fileWrap, bseCalibrationService, imageProperties);

            SemApi.Current.ExternalActionService.RegisterExternalAcquisition(tileAcquisition);

            var bseCalibration =
                new BseCalibrationAutoFunction(xrayDbFactoryFactory, mineralogyTileSetDataLocationService, mineralogyLoggingService,
                layersManagerService, mineralogyLayerDataService, standardsService, bseCalibrationService, mineralogyPluginSettingsService, standardPositioningService, fileWrap);

            SemApi.Current.ExternalAutoFunctionsService.RegisterExternalAutoFunction(bseCalibration);

            var mineralogyTileSetCopyHandler = new MineralogyTileSetCopyHandler(mineralogyLayerDataService, layersManagerService);

            SemApi.Current.ExternalActionService.RegisterExternalTileSetCopyHandler(mineralogyTileSetCopyHandler);

            // Validation receives the full-licence flag alone, matching what SetupPlugin passes
            // in.
            var mineralogyTileSetValidation = new MineralogyTileSetValidation(isLicensed, selectionService,
                mineralogyLayerDataService, layersManagerService, mineralogyTileSetParameterValidation, mineralogyMiningTagValidation,
                mineralogyTileSetExportService, mineralogyPluginSettingsService, standardsService);

            SemApi.Current.ExternalTileSetValidationService.RegisterExternalTileSetValidation(mineralogyTileSetValidation);

            var mineralogyTileSetTemplateHandler = new MineralogyTileSetTemplateHandler(layersManagerService,
                mineralogyLayerDataService, mineralogyTileSetTemplateService);

            SemApi.Current.ExternalTileSetTemplateService.RegisterExternalTileSetTemplateHandler(mineralogyTileSetTemplateHandler);

            var mineralogyTileTimeEstimation = new MineralogyTileTimeEstimation(mineralogyLoggingService, layersManagerService, mineralogyLayerDataService);

            SemApi.Current.ExternalTimeEstimationService.RegisterExternalTileTimeEstimation(mineralogyTileTimeEstimation);
        }

        #region IPluginFactory Interface

        /// <summary>
        /// Both properties return a new list containing only the SEM plugin's guid each time they
        /// are read.
        /// </summary>
        public IList<Guid> PluginDependencies => new List<Guid> { SemApi.SemPluginGuid };

        public IList<Guid> InitializationDependencies => new List<Guid> { SemApi.SemPluginGuid };

        public string DisplayName => "Mineralogy";

        /// <summary>
        /// Reports the version of the assembly that contains this class.
        /// </summary>
        public Version Version => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

        public bool Active => true;

        public IApplicationState DefaultState => null;

        public Guid PluginGuid => PluginId;

        /// <summary>
        /// Does nothing. Services and registrations created in setup are left as they are.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Returns the first entry of pluginList that is an instance of T, in list order, or null
        /// when none matches.
        /// </summary>
        public T GetService<T>() where T : class
        {
            foreach (var service in pluginList)
            {
                if (service is T)
                {
                    return service as T;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a new list of every matching entry in list order. The list is empty, not null,
        /// when nothing matches.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class
        {
            var l = new List<T>();
            foreach (var service in pluginList)
            {
                if (service is T)
                {
                    l.Add(service as T);
                }
            }

            return l;
        }

        /// <summary>
        /// Returns the same list instance that the setup methods fill, not a copy.
        /// </summary>
        public IList<IWorkflow> GetWorkflows()
        {
            return mineralogyPluginWorkflows;
        }

        /// <summary>
        /// The host's single entry point for setup. Exceptions from SetupPlugin propagate to the
        /// caller after they are logged.
        /// </summary>
        public void Initialize(IServiceLocator coreServiceContainer)
        {
            SetupPlugin(coreServiceContainer);
        }

        /// <summary>
        /// Does nothing with the creator. Workflows are built during Initialize instead.
        /// </summary>
        public void InitializeWorkflows(IWorkflowCreator creator)
        {
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Set on the first Dispose call so that later calls skip the body.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Only records that disposal happened. No services or registrations are released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Standard dispose pattern: runs the managed path and suppresses finalisation for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
