using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maps.Common.Services;
using Maps.Common.Services.Logging;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Xps.Tests
{
    /// <summary>
    /// The host around the XPS plug-in for one test: a project folder, its layers, the host's data
    /// reader and data storage stand-ins, and recorded log errors; all handed out through
    /// MapsServices as the host does.
    /// </summary>
    internal class TestHost
    {
        /// <summary>
        /// A new GUID per instance gives each test its own project and export folder, both created
        /// when the host is constructed.
        /// </summary>
        public readonly string ProjectFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xps-project-" + Guid.NewGuid())).FullName;
        public readonly string SourceFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xps-export-" + Guid.NewGuid())).FullName;
        public readonly Dictionary<Guid, ILayer> Layers = new Dictionary<Guid, ILayer>();
        public readonly List<string> Errors = new List<string>();
        public readonly Mock<ILayersManagerService> LayersManager = new Mock<ILayersManagerService>();
        public readonly Mock<IProjectManagerService> ProjectManager = new Mock<IProjectManagerService>();
        public readonly Mock<IProject> Project = new Mock<IProject>();
        public readonly Mock<IApplicationService> Application = new Mock<IApplicationService>();
        public readonly Mock<IConfigurationProvider> Configuration = new Mock<IConfigurationProvider>();
        public readonly ZenvetoDataReaderService Reader = new ZenvetoDataReaderService();

        public TestHost()
        {
            var logging = new Mock<ILoggingService>();
            // Each logged error is stored as "message: exception message", and the part after the
            // colon is empty when no exception is passed.
            logging.Setup(l => l.LogError(It.IsAny<string>(), It.IsAny<Originator>(), It.IsAny<Exception>()))
                .Callback<string, Originator, Exception>((m, o, e) => Errors.Add(m + ": " + e?.Message));
            var dispatcher = new Mock<IDispatcherService>();
            // Both dispatcher calls run the delegate at once on the calling thread, so dispatched
            // work has finished when the call returns.
            dispatcher.Setup(d => d.Invoke(It.IsAny<Delegate>(), It.IsAny<object[]>())).Callback<Delegate, object[]>((d, a) => d.DynamicInvoke(a));
            dispatcher.Setup(d => d.BeginInvoke(It.IsAny<Action>())).Callback<Action>(a => a());
            LayersManager.Setup(m => m.FindLayer(It.IsAny<Guid>())).Returns<Guid>(g => Layers.TryGetValue(g, out var l) ? l : null);
            LayersManager.Setup(m => m.GetAllLayers()).Returns(() => Layers.Values.ToList());
            // NewGuid runs once at setup, so every read of Project.Guid returns the same value.
            Project.SetupGet(p => p.Guid).Returns(Guid.NewGuid());
            Project.SetupGet(p => p.FileSystemLocation).Returns(ProjectFolder);
            ProjectManager.SetupGet(p => p.CurrentProject).Returns(Project.Object);
            Application.SetupGet(a => a.CurrentProject).Returns(Project.Object);
            foreach (var service in new object[] { logging.Object, dispatcher.Object, LayersManager.Object, ProjectManager.Object, Application.Object, Configuration.Object, Reader, new DataStorageService(() => ProjectFolder, g => Layers[g]) })
            {
                MapsServices.Current.AddService(service);
            }
        }

        public T AddLayer<T>(Guid guid) where T : class, ILayer
        {
            // Guid is set up after SetupAllProperties so that the fixed value wins. Other
            // properties keep whatever the test assigns. Reusing a guid replaces the earlier
            // layer.
            var layer = new Mock<T>();
            layer.SetupAllProperties();
            layer.SetupGet(l => l.Guid).Returns(guid);
            Layers[guid] = layer.Object;
            return layer.Object;
        }

        public string WriteSource(string relativePath, string text)
        {
            // For "a/b.xml" this gives SourceFolder/a/b.xml and creates the folder a. An existing
            // file is overwritten.
            string path = Path.Combine(SourceFolder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }
    }
}
