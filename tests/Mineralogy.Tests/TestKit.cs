using System;
using System.IO;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Common.Services.Logging;
using Moq;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Mineralogy.Tests
{
    /// <summary>A temporary folder and the plug-in's logging over a mocked host logger.</summary>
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

        public static IMineralogyLoggingService Logging() => new MineralogyLoggingService(new Mock<ILoggingService>().Object);

        public static IMineralogySystemDataService SystemData(string folder)
        {
            var systemData = new Mock<IMineralogySystemDataService>();
            systemData.SetupGet(s => s.MineralogySystemDirectory).Returns(folder);
            return systemData.Object;
        }
    }
}
