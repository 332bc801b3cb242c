/*
 * Loads the plug-in through MEF composition from a catalog holding only MineralogyPlugin, and
 * initializes it against a locator of auto-created mocks. It then checks what the plug-in
 * registered with the process-wide SemApi.Current and with the host's job-engine and UI services.
 * The SemMicroscope is both the only IMicroscopeManager the locator returns and the backing of the
 * SemApiStandIn, so the registered calibration auto function can be checked by reference. Because
 * this test assigns the static SemApi.Current, the assembly-level attribute turns off parallel
 * test runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Host;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Jobs.TileSetExport;
using Maps.Mineralogy.Plugin.Plugin;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mineralogy.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A host's service locator: the stand-in SEM microscope, and a mock for every other
        /// service (the licence service answers that no licence is activated).
        /// </summary>
        private class Locator : IServiceLocator
        {
            /// <summary>
            /// One mock per requested type, cached so that setups made before Initialize and
            /// verifications made after it hit the same mock the plug-in received.
            /// </summary>
            public readonly Dictionary<Type, Mock> Mocks = new Dictionary<Type, Mock>();
            public readonly SemMicroscope Sem = new SemMicroscope();

            public Mock<T> Of<T>() where T : class
            {
                if (!Mocks.TryGetValue(typeof(T), out var mock))
                {
                    // DefaultValue.Mock makes members without a setup return further mocks instead
                    // of null.
                    Mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
                }
                return (Mock<T>)mock;
            }

            public T GetService<T>() where T : class => Of<T>().Object;

            /// <summary>
            /// IMicroscopeManager yields the SemMicroscope; any other type yields a one-element
            /// sequence holding its cached mock.
            /// </summary>
            public IEnumerable<T> GetServices<T>() where T : class =>
                typeof(T) == typeof(IMicroscopeManager) ? new[] { (T)(object)Sem } : new[] { GetService<T>() };
        }

        [Fact]
        public void TheHostStartsThePlugInWhichRegistersItsSemHandlersAndExportJobEngine()
        {
            var locator = new Locator();
            // Stored plug-in settings come back as null.
            locator.Of<IConfigurationProvider>().Setup(c => c.GetSettings<MineralogyPluginSettings>(It.IsAny<Guid>(), null, null)).Returns((MineralogyPluginSettings)null);
            locator.Of<IConfigurationProvider>().SetupGet(c => c.CurrentVersionAppDataFullPath).Returns(TestKit.NewFolder("appdata"));
            locator.Of<IConfigurationProvider>().SetupGet(c => c.LegacyVersionAppDataDirs).Returns(new List<string>());
            var semApi = new SemApiStandIn(locator.Sem);
            SemApi.Current = new SemApi(semApi, semApi, semApi);
            // Single requires exactly one IPluginFactory export from the catalog.
            var plugin = new CompositionContainer(new TypeCatalog(typeof(MineralogyPlugin))).GetExports<IPluginFactory>().Single().Value;

            plugin.Initialize(locator);

            Assert.Equal(MineralogyPlugin.PluginId, plugin.PluginGuid);
            // Each Single requires exactly one registration of that kind.
            Assert.IsType<MineralogyTileAcquisition>(SemApi.Current.ExternalActionService.ExternalAcquisitions.Single());
            Assert.IsType<MineralogyTileSetCopyHandler>(SemApi.Current.ExternalActionService.ExternalTileSetCopyHandlers.Single());
            var calibration = Assert.IsType<BseCalibrationAutoFunction>(SemApi.Current.ExternalAutoFunctionsService.ExternalAutoFunctions.Single());
            // The auto function's common actions must be the very SemApiStandIn instance behind
            // SemApi.Current.
            Assert.Same(semApi, calibration.CommonActions);
            Assert.IsType<MineralogyTileSetValidation>(SemApi.Current.ExternalTileSetValidationService.ExternalTileSetValidations.Single());
            Assert.IsType<MineralogyTileSetTemplateHandler>(SemApi.Current.ExternalTileSetTemplateService.ExternalTileSetTemplateHandlers.Single());
            Assert.IsType<MineralogyTileTimeEstimation>(SemApi.Current.ExternalTimeEstimationService.ExternalTileTimeEstimations.Single());
            // The export job engine is added to the host exactly once.
            locator.Of<IAddJobEngineService>().Verify(a => a.AddJobEngine(It.IsAny<MineralogyExportJobEngine>()), Times.Once);
            // Unlicensed: no settings tab, tabs or menus are added.
            locator.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<Maps.Plugins.Interfaces.Controls.IControl>()), Times.Never);
        }
    }
}
