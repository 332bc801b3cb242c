using System;
using System.IO;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Common.Services.Logging;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using Moq;
using SystemWrapper.IO;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Mineralogy.Tests
{
    /// <summary>A temporary folder, the plug-in's logging over a mocked host logger, and the plug-in's layer data on the SEM plug-in's tile sets.</summary>
    internal static class TestKit
    {
        /// <summary>Before any test touches OpenCV: it keeps its own libtiff apart from libgdiplus's (see the host).</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void LoadNativeLibraries() => Maps.Host.NativeLibraries.LoadOpenCvWithOwnSymbols(AppDomain.CurrentDomain.BaseDirectory);

        public static string NewFolder(string name) =>
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mineralogy-" + name + "-" + Guid.NewGuid())).FullName;

        /// <summary>The database migrator with both migration providers, as the plug-in joins it.</summary>
        public static Rendario.Applications.SelveLix.Database.MigratorService.MigratorService Migrator()
        {
            var migrator = new Rendario.Applications.SelveLix.Database.MigratorService.MigratorService(new Welteren.Utils.Common.Databases.MigratedDatabaseCacheManager());
            migrator.AddProvider(new Rendario.Applications.SelveLix.Database.Fluent.Provider.MigratorProvider());
            migrator.AddProvider(new Rendario.Applications.SelveLix.Database.Fluent3.Provider.MigratorProvider());
            return migrator;
        }

        /// <summary>The measurement databases' factories, with the mineral live-time logic migration the plug-in runs.</summary>
        public static Rendario.Applications.SelveLix.Database.XRayDbContextFactoryFactory XRayDbs() =>
            new Rendario.Applications.SelveLix.Database.XRayDbContextFactoryFactory(LiveTime(), Migrator());

        /// <summary>The mineral live-time logic migration the plug-in runs on its databases.</summary>
        public static SelveLixModel.LogicMigrations.MineralLiveTimeLogicMigration LiveTime() =>
            new SelveLixModel.LogicMigrations.MineralLiveTimeLogicMigration(
                new SelveLixModel.MineralDatabase.MineralService(new SelveLixModel.MineralDatabase.NearbyMineralFinderServiceAsNullOnly()));

        /// <summary>The reference data loaders, as MineralogyPlugin joins them.</summary>
        public static Rendario.Applications.SelveLix.Database.MineralReferenceData.MineralReferenceDataLoaderFactory ReferenceLoaders() =>
            new Rendario.Applications.SelveLix.Database.MineralReferenceData.MineralReferenceDataLoaderFactory(new Rendario.Applications.SelveLix.Database.ElementSpectraService(),
                new SelveLixModel.MineralDatabase.MineralCalculationService(), new SelveLixModel.MineralDatabase.NearbyMineralFinderServiceAsNullOnly(), null);

        public static IMineralogyLoggingService Logging() => new MineralogyLoggingService(new Mock<ILoggingService>().Object);

        public static IMineralogySystemDataService SystemData(string folder)
        {
            var systemData = new Mock<IMineralogySystemDataService>();
            systemData.SetupGet(s => s.MineralogySystemDirectory).Returns(folder);
            return systemData.Object;
        }

        /// <summary>A tile set of the SEM plug-in, whose tile sets the Mineralogy plug-in serves.</summary>
        public static Mock<ITileLayer> SemTileSet(Guid id, DefaultValue defaultValue = DefaultValue.Empty)
        {
            var tileSet = new Mock<ITileLayer> { DefaultValue = defaultValue };
            tileSet.SetupGet(t => t.Guid).Returns(id);
            tileSet.SetupGet(t => t.PluginGuid).Returns(SemApi.SemPluginGuid);
            return tileSet;
        }

        /// <summary>The plug-in's layer-data service over its tile-set and fiducial caches, as MineralogyPlugin joins them.</summary>
        public static MineralogyLayerDataService LayerData(ILayersManagerService layers = null) => LayerData(out _, layers);

        public static MineralogyLayerDataService LayerData(out TileLayerDataCache<MineralogyTileSetParameters> tileSets, ILayersManagerService layers = null)
        {
            tileSets = new TileLayerDataCache<MineralogyTileSetParameters>(MineralogyPlugin.PluginId);
            return new MineralogyLayerDataService(tileSets, new AnnotationLayerDataCache<MineralogyFiducialLayerData>(MineralogyPlugin.PluginId),
                new NanominLayerDataHelper(new Mock<IConfigurationProvider>().Object), layers ?? new Mock<ILayersManagerService>().Object, new DirectoryWrap());
        }

        /// <summary>The layer-data service with the tile set's parameters kept in its cache.</summary>
        public static MineralogyLayerDataService LayerData(ITileLayer tileSet, MineralogyTileSetParameters parameters, ILayersManagerService layers = null)
        {
            var service = LayerData(out var tileSets, layers);
            tileSets.SetParameters(tileSet, parameters);
            return service;
        }
    }
}
