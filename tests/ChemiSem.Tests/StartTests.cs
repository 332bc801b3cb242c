/*
 * Loads the plug-in through MEF, as a host would, and initializes it with a service locator that
 * gives back a mock for each service type. The test then checks that without the ChemiSem licence
 * the plug-in still has its name, Guid and tile-layer manager but registers no job engine, adds no
 * UI control and offers no reprocessing manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Licensing.Interfaces;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Plugin;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

namespace ChemiSem.Tests
{
    public class StartTests
    {
        /// <summary>A host's service locator: a mock for every service (the licence service answers no licence is activated).</summary>
        private class Locator : IServiceLocator
        {
            /// <summary>
            /// One mock per requested type, kept so the plug-in and the test's Verify calls see the
            /// same instance.
            /// </summary>
            public readonly Dictionary<Type, Mock> Mocks = new Dictionary<Type, Mock>();

            public Mock<T> Of<T>() where T : class
            {
                if (!Mocks.TryGetValue(typeof(T), out var mock))
                {
                    // The configuration provider gets DefaultValue.Empty, so its unset members
                    // return empty or default values; every other service gets nested mocks.
                    Mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = typeof(T) == typeof(IConfigurationProvider) ? DefaultValue.Empty : DefaultValue.Mock };
                }
                return (Mock<T>)mock;
            }

            public T GetService<T>() where T : class => Of<T>().Object;

            /// <summary>
            /// No service has more than one implementation here: every request for a list gets an
            /// empty array.
            /// </summary>
            public IEnumerable<T> GetServices<T>() where T : class => new T[0];
        }

        [Fact]
        public void TheHostFindsThePlugInWhichWithoutTheChemiSemLicenceRegistersNoJobEngineNorAcquisitionHooks()
        {
            var locator = new Locator();
            // Single fails the test unless the assembly exports exactly one IPluginFactory.
            var plugin = new CompositionContainer(new AssemblyCatalog(typeof(ChemiSemPlugin).Assembly)).GetExports<IPluginFactory>().Single().Value;

            plugin.Initialize(locator);

            Assert.Equal("ChemiSEM", plugin.DisplayName);
            Assert.Equal(PluginGuidsHolder.Guid, plugin.PluginGuid);
            // The plug-in must ask for the ChemiSem licence, and the steps below check what it
            // skips when the answer is no licence.
            locator.Of<ILicenseService>().Verify(l => l.GetLicense(LicenseOptionName.ChemiSemLicence));
            locator.Of<IAddJobEngineService>().Verify(a => a.AddJobEngine(It.IsAny<IJobEngine>()), Times.Never);
            locator.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<IControl>()), Times.Never);
            Assert.NotNull(plugin.GetService<ChemiSemTileLayerManager>());
            Assert.Null(plugin.GetService<EdsReprocessingJobManager>());
            // Close is called so the plug-in is shut down the way a host would shut it down.
            plugin.Close();
        }
    }
}
