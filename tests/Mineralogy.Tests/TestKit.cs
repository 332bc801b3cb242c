using System;
using System.IO;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Common.Services.Logging;
using Moq;

namespace Mineralogy.Tests
{
    /// <summary>A temporary folder and the plug-in's logging over a mocked host logger.</summary>
    internal static class TestKit
    {
        public static string NewFolder(string name) =>
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mineralogy-" + name + "-" + Guid.NewGuid())).FullName;

        public static IMineralogyLoggingService Logging() => new MineralogyLoggingService(new Mock<ILoggingService>().Object);

        public static IMineralogySystemDataService SystemData(string folder)
        {
            var systemData = new Mock<IMineralogySystemDataService>();
            systemData.SetupGet(s => s.MineralogySystemDirectory).Returns(folder);
            return systemData.Object;
        }
    }
}
