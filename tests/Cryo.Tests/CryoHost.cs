/*
 * Builds the Cryo plug-in's managers on Moq mocks, with one mock per service type made on first
 * request, so that tests can drive them without a running host. The layers-manager mock is backed
 * by the public Layers list and Parents map, and CreateAnnotationLayer goes through AddLayer, so
 * layers made by plug-in code and by tests end up in the same place. The constructor also puts
 * several services into the process-wide MapsServices registry, and the assembly turns off test
 * parallelization. The managers are built last, each from the ones built before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Common.Services;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Plugin.Cryo.Manager;
using Position = Rendario.Applications.Perseus.Base.Types.Position;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cryo.Tests
{
    /// <summary>
    /// The Cryo plug-in's managers joined as CryoPlugin joins them, around the stand-in host's SEM
    /// microscope, a project, and a layers manager that keeps the layers made through it.
    /// </summary>
    internal class CryoHost : IServiceLocator
    {
        /// <summary>
        /// Keyed by service type and filled by Of&lt;T&gt;. The setups made on a mock therefore
        /// stay in force for every later Of or GetService call for that type.
        /// </summary>
        public readonly Dictionary<Type, Mock> Mocks = new Dictionary<Type, Mock>();
        /// <summary>
        /// Every layer made through AddLayer, in creation order, including those the layers mock
        /// makes for CreateAnnotationLayer.
        /// </summary>
        public readonly List<IAnnotationLayer> Layers = new List<IAnnotationLayer>();
        /// <summary>
        /// Maps a layer's Guid to the group given when it was added. Layers added without a parent
        /// have no entry.
        /// </summary>
        public readonly Dictionary<Guid, ILayerGroup> Parents = new Dictionary<Guid, ILayerGroup>();
        public readonly SemMicroscope Sem = new SemMicroscope();
        public readonly CryoSettings Settings = new CryoSettings();
        public readonly CryoLayerManager LayerManager;
        public readonly LayerDataCacheService Caches;
        public readonly CryoProjectSettingsHolder ProjectSettings;
        public readonly SiteAnnotationManager Sites;
        public readonly Mock<IProject> Project = new Mock<IProject>();

        public CryoHost()
        {
            // Guid.NewGuid() runs once, here, so the project keeps the same Guid for the life of
            // the host.
            Project.SetupGet(p => p.Guid).Returns(Guid.NewGuid());
            Project.SetupGet(p => p.DisplayName).Returns("Grid project");
            Of<IApplicationService>().SetupGet(a => a.CurrentProject).Returns(Project.Object);
            Of<IProjectManagerService>().SetupGet(p => p.CurrentProject).Returns(Project.Object);
            // Both dispatcher calls run their delegate at once on the calling thread. Work that
            // the code under test marshals to the UI thread therefore finishes before the call
            // returns.
            Of<IDispatcherService>().Setup(d => d.Invoke(It.IsAny<Delegate>(), It.IsAny<object[]>())).Callback<Delegate, object[]>((d, a) => d.DynamicInvoke(a));
            Of<IDispatcherService>().Setup(d => d.BeginInvoke(It.IsAny<Action>())).Callback<Action>(a => a());
            // Any project Guid gets null, so the settings holder finds no stored project data.
            Of<IConfigurationProvider>().Setup(c => c.GetProjectData<CryoProjectSettings>(It.IsAny<Guid>(), null)).Returns((CryoProjectSettings)null);
            var layers = Of<ILayersManagerService>();
            // The lambda runs on each call, so every call returns a new list of whatever Layers
            // holds at that moment.
            layers.Setup(m => m.GetAllLayers()).Returns(() => Layers.Cast<ILayer>().ToList());
            layers.Setup(m => m.FindLayer(It.IsAny<Guid>())).Returns<Guid>(g => Layers.FirstOrDefault(l => l.Guid == g));
            // An unknown Guid gives null rather than an exception.
            layers.Setup(m => m.FindParent(It.IsAny<Guid>())).Returns<Guid>(g => Parents.TryGetValue(g, out var p) ? p : null);
            // Only the name is used. The parent, hidden flag and callback are ignored, and the
            // callback is never called here.
            layers.Setup(m => m.CreateLayerGroup(It.IsAny<string>(), It.IsAny<ILayerGroup>(), It.IsAny<bool>(), It.IsAny<LayerGroupCallback>()))
                .Returns<string, ILayerGroup, bool, LayerGroupCallback>((name, parent, hidden, callback) => Group(name));
            layers.Setup(m => m.CreateAnnotationLayer(It.IsAny<string>(), It.IsAny<ILayerGroup>(), It.IsAny<Position>(), It.IsAny<Rendario.Applications.Perseus.Base.Types.Angle>(),
                    It.IsAny<Rendario.Applications.Perseus.Base.Types.Length>(), It.IsAny<Rendario.Applications.Perseus.Base.Types.Length>(), It.IsAny<IAnnotationManager>(),
                    It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>()))
                .Returns<string, ILayerGroup, Position, Rendario.Applications.Perseus.Base.Types.Angle, Rendario.Applications.Perseus.Base.Types.Length, Rendario.Applications.Perseus.Base.Types.Length, IAnnotationManager, bool, bool, bool, bool>(
                    (name, parent, position, rotation, width, height, manager, hidden, expand, crosshairs, checkName) =>
                    {
                        // The name, position and parent are kept. Rotation, size and the remaining
                        // flags are dropped.
                        var layer = AddLayer(name, position, parent);
                        // The manager passed in learns of the layer before its creator gets it
                        // back.
                        manager.OnCreateNewAnnotationLayer(layer);
                        return layer;
                    });
            // These objects go into the global registry, where they outlive this host. The data
            // reader is a real ZenvetoDataReaderService, not a mock.
            foreach (var service in new object[] { Of<IDispatcherService>().Object, layers.Object, Of<IDialogService>().Object, Of<IDataStorageService>().Object, new ZenvetoDataReaderService() })
            {
                MapsServices.Current.AddService(service);
            }

            // The order matters. The cache service takes this host as its locator, the layer and
            // site managers need the caches, and the site manager also needs ProjectSettings.
            Caches = new LayerDataCacheService(this);
            LayerManager = new CryoLayerManager(layers.Object, Caches);
            ProjectSettings = new CryoProjectSettingsHolder(Of<IApplicationService>().Object, Of<IConfigurationProvider>().Object);
            Sites = new SiteAnnotationManager(Of<IApplicationService>().Object, layers.Object, Caches.SiteParametersCache, Sem, ProjectSettings);
        }

        /// <summary>
        /// Makes the mock on first use. DefaultValue.Mock makes members with no setup return
        /// further mocks instead of null, so deep calls on an unconfigured service do not throw.
        /// </summary>
        public Mock<T> Of<T>() where T : class
        {
            if (!Mocks.TryGetValue(typeof(T), out var mock))
            {
                Mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
            }
            return (Mock<T>)mock;
        }

        public T GetService<T>() where T : class => Of<T>().Object;

        /// <summary>
        /// Returns a one-element sequence holding the same mock as GetService.
        /// </summary>
        public IEnumerable<T> GetServices<T>() where T : class => new[] { GetService<T>() };

        /// <summary>
        /// Each call gives a new Guid. The Layers list is created once per group, so later Adds to
        /// it are kept.
        /// </summary>
        public ILayerGroup Group(string name)
        {
            var group = new Mock<ILayerGroup>();
            group.SetupGet(g => g.Guid).Returns(Guid.NewGuid());
            group.SetupGet(g => g.DisplayName).Returns(name);
            group.SetupGet(g => g.Layers).Returns(new List<ILayer>());
            return group.Object;
        }

        /// <summary>
        /// SetupAllProperties makes the settable properties store their values. Guid and Layers are
        /// then fixed by the SetupGet calls after it. Passing guid lets a test recreate a layer
        /// under a known identity.
        /// </summary>
        public IAnnotationLayer AddLayer(string name, Position origin, ILayerGroup parent = null, Guid? guid = null)
        {
            var layer = new Mock<IAnnotationLayer>();
            layer.SetupAllProperties();
            layer.SetupGet(l => l.Guid).Returns(guid ?? Guid.NewGuid());
            layer.SetupGet(l => l.Layers).Returns(new List<ILayer>());
            layer.Object.DisplayName = name;
            layer.Object.Origin = origin;
            layer.Object.PluginGuid = PluginGuidHolder.Guid;
            layer.Object.Visible = true;
            Layers.Add(layer.Object);
            if (parent != null)
            {
                Parents[layer.Object.Guid] = parent;
                // The null-conditional covers groups whose Layers returns null, such as group
                // mocks made without a setup.
                parent.Layers?.Add(layer.Object);
            }
            return layer.Object;
        }
    }
}
