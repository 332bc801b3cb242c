/*
 * Builds the application's Autofac dependency container and publishes it as the process-wide
 * service locator. The constructor registers the default services, lets the caller add or replace
 * registrations, and then builds the container. After the build it loads every AutoMapper profile
 * from the container into the static mapper, wraps the container in a CommonServiceLocator adapter
 * and publishes it. Only then is the migrator service resolved and handed to the optional
 * callback. Measurement data is chosen by the runtime type of the current data source through
 * keyed registrations, and Dispose tears down the container and clears the global locator.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Builder;
using Autofac.Core;
using AutoMapper;
using CommonServiceLocator;
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MapsAcquisitionData;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.Copying;
using Rendario.Applications.SelveLix.Database.MigratorService;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Rendario.Applications.SelveLix.ImageProcessing.GrainProcessing;
using Rendario.Applications.SelveLix.ImageProcessing.ParticleProcessing;
using Rendario.Applications.SelveLix.ImageProcessing.SampleSegmentation;
using Rendario.Applications.SelveLix.ProcessingTypes;
using Rendario.Applications.SelveLix.Utils;
using Rendario.Applications.SelveLix.Utils.Bootstrap;
using Rendario.Applications.SelveLix.Utils.NonLinearProgress;
using Rendario.Applications.SelveLix.Utils.SharedCommands;
using Rendario.Meltetra.Business;
using Rendario.XrayAnalysis.SelveLixAnalysis;
using Nano.Data.Import.Qemscan;
using Nano.Math.CurveFitting;
using Nano.Math.SpectrumAlignment;
using Welteren.Report.Calculations;
using Welteren.Utils.Common.Databases;
using NanoAppLib;
using NanoAppLib.Reporting;
using SelveLixModel;
using SelveLixModel.Classification;
using SelveLixModel.Classification.Pyramids;
using SelveLixModel.Classification.Pyramids.RawAccess;
using SelveLixModel.Classification.Pyramids.Renderers;
using SelveLixModel.LogicMigrations;
using SelveLixModel.Measurements;
using SelveLixModel.Measurements.ElementQuant;
using SelveLixModel.Measurements.Maps;
using SelveLixModel.MineralDatabase;
using SelveLixModel.RecipeHelpers;
using SelveLixModel.Reporting;
using SelveLixModel.Reporting.SecondaryLists;
using SelveLixModel.SampleProperties;
using PropertyCalculation;
using QemScan.Measurement.XraySpectrumAnalysis;
using QemScan.SampleMeasurement;
using SpectrumProcessing.EdsPeakAlignment;

namespace Rendario.Applications.SelveLix.Classification
{
    public class Bootstrapper : IDisposable
    {
        /// <summary>
        /// The built container, owned by this object and disposed in Dispose; the Container
        /// property wraps this same instance.
        /// </summary>
        private readonly IContainer _internalAutofacContainer;
        /// <summary>
        /// Assigned in CreateServiceLocator; until Dispose, ServiceLocator.Current hands out this
        /// same adapter.
        /// </summary>
        public IServiceLocator Container { get; private set; }

        /// <summary>
        /// registerAdditionalTypesAction is called without a null check, so it must not be null.
        /// connectMigratorProviders may be null and is then skipped. A null logicMigration selects
        /// the built-in MineralLiveTimeLogicMigration.
        /// </summary>
        public Bootstrapper(Action<ContainerBuilder> registerAdditionalTypesAction,
            Action<IMigratorService> connectMigratorProviders, ILogicMigration logicMigration = null)
        {
            var builder = new ContainerBuilder();

            RegisterInterceptors(builder);

            builder.RegisterModule<NLogModule>();

            // SingleInstance gives one shared instance per built container, not one per resolve;
            // the open generic below gets one instance per closed type argument.
            builder.RegisterType<DataLocation>().SingleInstance();
            builder.RegisterGeneric(typeof(ThreadStaticServiceLocator<>)).SingleInstance();

            builder.RegisterType<MineralDatabase>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<ShrekMineralEndMemberClamp>().AsImplementedInterfaces();
            builder.RegisterType<ElementDatabase>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<DbReadWriteSynchroniser>().AsImplementedInterfaces().SingleInstance();

            builder.RegisterType<XRayDbContextFactoryFactory>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MineralReferenceDbContextFactory>().As<IMineralReferenceDbContextFactory>().SingleInstance();

            // This is a static Entity Framework setting for the whole process, not for this
            // container, so it stays in effect after Dispose.
            DbConfiguration.SetConfiguration(new XRayDbConfiguration());
            builder.RegisterType<XRayDbContextWarmup>();
            builder.RegisterType<RecipeValidator>().AsImplementedInterfaces();
            builder.RegisterType<MigratedDatabaseCacheManager>().AsImplementedInterfaces();

            builder.RegisterType<MigratorService>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MeasurementAnalyser>();
            builder.RegisterType<SelveLixAnalyser>().AsImplementedInterfaces();
            builder.RegisterType<SpectralAnalysisEngine>().AsImplementedInterfaces();
            builder.RegisterType<RecipeCopier>().AsImplementedInterfaces();
            builder.RegisterType<MineralReferenceDataLoaderFactory>().AsImplementedInterfaces();
            builder.RegisterType<MineralReferenceDataLoader>().AsImplementedInterfaces();
            builder.RegisterType<MineralogyLoader>().AsImplementedInterfaces();
            builder.RegisterType<MineralogyAggregator>();
            builder.RegisterType<PropertyCalculator>().AsImplementedInterfaces();
            builder.RegisterType<PropertyCalculatorFactory>().AsImplementedInterfaces();

            builder.RegisterType<LiberationByAreaCalculationService>().As<ILiberationAreaCalculationService>();
            builder.RegisterType<LiberationByPerimeterCalculationService>().As<ILiberationPerimeterCalculationService>();
            builder.RegisterType<ESDCalculationService>().AsImplementedInterfaces();
            builder.RegisterType<ParticleDbFactory>().AsImplementedInterfaces();
            builder.RegisterType<SampleSegmentationSettingsFileHandler>().AsImplementedInterfaces();
            builder.RegisterType<ParticulationRunner>().AsImplementedInterfaces();
            builder.RegisterType<GrainBuilder>().AsImplementedInterfaces();
            builder.RegisterType<GrainFusing>().AsImplementedInterfaces();
            builder.RegisterType<GrainPathCalculator>().AsImplementedInterfaces();
            builder.RegisterType<GrainBuilderFactory>().AsImplementedInterfaces();
            builder.RegisterType<GrainPathCalculator>().AsImplementedInterfaces();
            builder.RegisterType<CompoundPerimeterGenerator>().AsImplementedInterfaces();
            builder.RegisterType<GrainMaskGenerator>().AsImplementedInterfaces();
            builder.RegisterType<GrainSegmentationRunner>().AsImplementedInterfaces();
            builder.RegisterType<PorosityService>().AsImplementedInterfaces();
            builder.RegisterType<PorosityImageGenerator>().AsImplementedInterfaces();
            builder.RegisterType<ElementalRequantificationBasedOnConfigPass>().AsImplementedInterfaces();
            builder.RegisterType<RawPyramidAccessFactory>().AsImplementedInterfaces();
            builder.RegisterType<RawPyramidTileProvider>().AsImplementedInterfaces();
            builder.RegisterType<PyramidRenderer>().AsImplementedInterfaces();
            builder.RegisterType<PyramidDataLoader>().AsImplementedInterfaces();
            builder.RegisterType<CountRateRenderer>().AsImplementedInterfaces();
            builder.RegisterType<CustomPropertiesRenderer>().AsImplementedInterfaces();
            builder.RegisterType<MergedMineralsRenderer>().AsImplementedInterfaces();
            builder.RegisterType<MineralRenderer>().AsImplementedInterfaces();
            builder.RegisterType<SpectralMatchRenderer>().AsImplementedInterfaces();
            builder.RegisterType<RenderSinkFactory>().AsImplementedInterfaces();

            builder.RegisterType<SpectrumPeakFitter>()
                   .AsImplementedInterfaces()
                   .SingleInstance();

            builder.RegisterType<CurveFitFactory>()
                .AsImplementedInterfaces()
                .SingleInstance();

            builder.RegisterType<PeakAlignmentResampler>()
                .AsImplementedInterfaces()
                .SingleInstance();
            builder.RegisterType<XrayIO>().AsImplementedInterfaces();
            // Keyed registrations are not returned by a plain resolve of IMeasurementData; they
            // are reached only through ResolveKeyed with the data-source type as the key, as
            // MeasurementTypeDependentFactory does.
            builder.RegisterType<MapsMeasurementData>().Keyed<IMeasurementData>(typeof(QemScanDataSource));
            builder.RegisterType<ProjectFinder>().AsImplementedInterfaces();
            builder.RegisterGeneratedFactory<ProjectFinderFactory>();
            builder.RegisterType<MapsMeasurementData>().Keyed<IMeasurementData>(typeof(MapsDataSource));
            builder.RegisterType<MapsMeasurementData>().Keyed<IMeasurementData>(typeof(MapsMineralogyDataSource));
            builder.RegisterType<ElementSpectraService>().AsImplementedInterfaces();
            builder.RegisterType<MineralCalculationService>().AsImplementedInterfaces();
            builder.RegisterType<MineralService>().AsImplementedInterfaces();

            // A caller-supplied migration replaces the default one; it is never registered
            // alongside it.
            if (logicMigration == null)
            {
                builder.RegisterType<MineralLiveTimeLogicMigration>().AsImplementedInterfaces();
            }
            else
            {
                // The container shares the caller's object instead of creating one. If it is
                // IDisposable, Autofac disposes it together with the container unless it is marked
                // as externally owned.
                builder.RegisterInstance(logicMigration).AsImplementedInterfaces();
            }

            builder.RegisterType<MapsDataSourceFactory>().AsImplementedInterfaces();
            // Because the delegate registration below comes later, a plain resolve of
            // IMeasurementData goes through the factory and not straight to this type. Autofac's
            // last registration wins.
            builder.RegisterType<MapsMeasurementData>().AsImplementedInterfaces();

            builder.RegisterGeneric(typeof(MeasurementTypeDependentFactory<>))
               .OnPreparing(AutofacExtensions.ForwardFactoryParameters);

            // p holds the parameters passed to the resolve call. They are forwarded through Create
            // into ResolveKeyed, so the caller's constructor arguments reach the keyed
            // MapsMeasurementData.
            builder.Register<IMeasurementData>((c, p) => c.Resolve<MeasurementTypeDependentFactory<IMeasurementData>>().Create(p))
           .OnPreparing(AutofacExtensions.ForwardFactoryParameters);

            builder.RegisterGeneratedFactory<ProcessedResultsFactoryFactory>();
            builder.RegisterType<SystemConfigurationBusiness>().AsImplementedInterfaces();
            builder.RegisterType<SumSpectrumElementQuantificationService>().AsImplementedInterfaces();
            builder.RegisterType<NearbyMineralFinderService>().AsImplementedInterfaces();
            builder.RegisterType<DeportmentFactory>().AsImplementedInterfaces();
            builder.RegisterType<FileSystem>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<SecondaryListEngine>().AsImplementedInterfaces();
            builder.RegisterType<SqrtProgress>().AsImplementedInterfaces();
            builder.RegisterType<DemonstrationSecondaryListFactoryFactory>().AsImplementedInterfaces();
            builder.RegisterType<MapsMineralogyDataFileHandler>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<CreateDefaultSecondaryListCommand>().AsImplementedInterfaces().SingleInstance();

            // Caller registrations come after all defaults, so any service registered here
            // overrides the default above for plain resolves.
            registerAdditionalTypesAction(builder);

            // No registrations can be added after Build; everything the caller needs must go in
            // registerAdditionalTypesAction.
            _internalAutofacContainer = builder.Build();
            // Resolving the IEnumerable gives every registered Profile, or an empty sequence if
            // there are none, in which case the mapper is initialised with no profiles.
            var automapperProfiles = _internalAutofacContainer.Resolve<IEnumerable<Profile>>();
            // Mapper is AutoMapper's static API, so each new Bootstrapper reinitialises the global
            // mapping configuration.
            Mapper.Initialize(cfg => automapperProfiles.Each(cfg.AddProfile));

            CreateServiceLocator(_internalAutofacContainer);
            // Connecting migrator providers must be done after re-init of the service locator.
            if (connectMigratorProviders != null)
            {
                // The static locator now returns Container set just above. MigratorService is a
                // single instance, so the callback configures the same object every later consumer
                // receives.
                var migratorService = ServiceLocator.Current.GetInstance<IMigratorService>();
                connectMigratorProviders(migratorService);
            }
        }

        /// <summary>
        /// Each concrete type in the interceptor assembly that implements Castle's IInterceptor is
        /// registered as its own type, so proxies can resolve interceptors by type.
        /// </summary>
        private static void RegisterInterceptors(ContainerBuilder configuration)
        {
            var interceptorAssemblies = new[]
            {
                typeof(CallLoggerInterceptor).Assembly
            };

            configuration.RegisterAssemblyTypes(interceptorAssemblies)
                .Where(t => t.IsAssignableTo<Castle.DynamicProxy.IInterceptor>());
        }

        /// <summary>
        /// The provider is a lambda that reads the Container property, so ServiceLocator.Current
        /// reflects whatever Container holds at the time of each call.
        /// </summary>
        private void CreateServiceLocator(IComponentContext autoFacContainer)
        {
            Container = new Autofac.Extras.CommonServiceLocator.AutofacServiceLocator(autoFacContainer);
            ServiceLocator.SetLocatorProvider(() => Container);
        }

        /// <summary>
        /// This generic has no lifetime modifier, so Autofac creates a new instance per resolve.
        /// Each instance captures the data source that is current when it is created, which ties
        /// every IMeasurementData resolve to the data source active at that moment.
        /// </summary>
        private class MeasurementTypeDependentFactory<TResult>
        {
            private readonly IComponentContext _componentContext;
            private readonly IMeasurementDataSource _measurementDataSource;

            public MeasurementTypeDependentFactory(IComponentContext componentContext, IMeasurementDataSource measurementDataSource)
            {
                _componentContext = componentContext;
                _measurementDataSource = measurementDataSource;
            }

            public TResult Create(IEnumerable<Parameter> parameters)
            {
                // The key is the exact runtime type. For example, a source of type
                // MapsMineralogyDataSource yields the key typeof(MapsMineralogyDataSource), which
                // resolves to MapsMeasurementData. A type that is not keyed, even a subclass of a
                // keyed one, makes Autofac throw ComponentNotRegisteredException.
                return _componentContext.ResolveKeyed<TResult>(_measurementDataSource.GetType(), parameters);
            }
        }

        /// <summary>
        /// Disposing the container also disposes the disposable components it owns, singletons
        /// included. The static DbConfiguration and Mapper settings are not undone.
        /// </summary>
        public void Dispose()
        {
            _internalAutofacContainer.Dispose();
            // From here on ServiceLocator.Current yields null instead of a disposed container, so
            // late callers fail at the locator rather than inside Autofac.
            ServiceLocator.SetLocatorProvider(() => null);
        }
    }
}
