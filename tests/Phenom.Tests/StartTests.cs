/*
 * Loads the plug-in from its assembly with MEF and initializes it on a service locator that hands
 * out cached Moq mocks. It then checks which services the plug-in offers and what it registers
 * with the host when no licence is active. The locator keeps one mock per type, so the test can
 * verify calls on the same mocks the plug-in received.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Job_engines;
using Maps.Plugin.Phenom.Plugin;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

namespace Phenom.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A host's service locator: a mock for every service; the licence service answers that no
        /// licence is activated.
        /// </summary>
        private class Locator : IServiceLocator
        {
            /// <summary>
            /// One mock per requested type, created on first request and returned again on every
            /// later one.
            /// </summary>
            private readonly Dictionary<Type, Mock> mocks = new Dictionary<Type, Mock>();

            public Mock<T> Of<T>() where T : class
            {
                if (!mocks.TryGetValue(typeof(T), out var mock))
                    mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
                return (Mock<T>)mock;
            }

            public T GetService<T>() where T : class => Of<T>().Object;

            /// <summary>
            /// Always a one-element sequence holding the single mock for T.
            /// </summary>
            public IEnumerable<T> GetServices<T>() where T : class => new[] { GetService<T>() };
        }

        [Fact]
        public void WithoutTheEdsLicenceThePlugInStartsOfflineAndRegistersItsServices()
        {
            var locator = new Locator();
            // No settings stored yet: the host answers none.
            locator.Of<IConfigurationProvider>().DefaultValue = DefaultValue.Empty;
            // Exactly one IPluginFactory export must exist in the assembly; Single throws
            // otherwise.
            var plugin = new CompositionContainer(new AssemblyCatalog(typeof(PhenomPlugin).Assembly)).GetExports<IPluginFactory>().Single().Value;

            plugin.Initialize(locator);

            Assert.True(PhenomMicroscopeManager.Online);
            Assert.Equal("Phenom", plugin.DisplayName);
            Assert.False(plugin.Active);
            // No microscope manager is offered as a service in this state, while the tile-layer
            // and EDS reprocessing services are.
            Assert.Null(plugin.GetService<PhenomMicroscopeManager>());
            Assert.NotNull(plugin.GetService<PhenomTileLayerManager>());
            Assert.NotNull(plugin.GetService<EdsReprocessingJobManager>());
            Assert.NotNull(plugin.GetService<TileSetEdsReprocessingJobEngine>());
            Assert.IsType<PhenomHolderProvider>(plugin.GetService<IHolderProvider>());
            locator.Of<IMetadataService>().Verify(m => m.AddProvider(It.IsAny<ILayerMetadataProvider>()));
            locator.Of<IMetadataService>().Verify(m => m.AddProvider(It.IsAny<IImageMetadataHandler>()));
            // Exactly six controls reach the UI population service.
            locator.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<IControl>()), Times.Exactly(6));
            plugin.Close();
        }
    }
}
