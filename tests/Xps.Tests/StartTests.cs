/*
 * Tests for how the XPS plug-in starts: discovery through MEF, registering readers, managers and
 * controls, staying off without a licence, and when the settings tab asks for a restart. Locator
 * hands the plug-in one mock per service type, created on first request and cached, so a test can
 * set up or verify the exact mock the plug-in received. The data reader service is a real object,
 * so the readers the plug-in registers can be read back in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Maps.Host;
using Maps.Licensing.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using MapsPlugin.XPS.Manager;
using MapsPlugin.XPS.Plugin;
using MapsPlugin.XPS.ViewModels;
using Moq;
using Xunit;

namespace Xps.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A host's service locator: the data reader stand-in, and for every other service a mock
        /// (the licence service answers no licence is activated).
        /// </summary>
        private class Locator : IServiceLocator
        {
            /// <summary>
            /// One entry per requested type, shared between the plug-in's requests and the test's
            /// Setup and Verify calls.
            /// </summary>
            public readonly Dictionary<Type, Mock> Mocks = new Dictionary<Type, Mock>();
            public readonly ZenvetoDataReaderService Reader = new ZenvetoDataReaderService();

            public Mock<T> Of<T>() where T : class
            {
                if (!Mocks.TryGetValue(typeof(T), out var mock))
                {
                    // DefaultValue.Mock makes unconfigured members that return interfaces hand
                    // back further mocks instead of null, so initialization can walk through
                    // nested services.
                    Mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
                }
                return (Mock<T>)mock;
            }

            /// <summary>
            /// The reader interface gets the shared real instance; the double cast through object
            /// is what lets a concrete instance be returned as the generic T.
            /// </summary>
            public T GetService<T>() where T : class => typeof(T) == typeof(IZenvetoDataReaderService) ? (T)(object)Reader : Of<T>().Object;

            /// <summary>
            /// Every service request yields a sequence with exactly one element.
            /// </summary>
            public IEnumerable<T> GetServices<T>() where T : class => new[] { GetService<T>() };
        }

        [Fact]
        public void TheHostFindsThePlugInWhichRegistersItsReadersAndManagers()
        {
            var locator = new Locator();
            // Single fails unless the plugin assembly exports exactly one IPluginFactory.
            var plugin = new CompositionContainer(new AssemblyCatalog(typeof(XpsPlugin).Assembly)).GetExports<IPluginFactory>().Single().Value;

            plugin.Initialize(locator);

            Assert.Equal("XPS", plugin.DisplayName);
            // Checks both which reader types are registered and their registration order.
            Assert.Equal(new[] { typeof(MeasurementPointReader), typeof(SnapMapReader), typeof(LineScanReader), typeof(PlatterOffsetReader), typeof(HolderReader) }, locator.Reader.RootReaders.Select(r => r.GetType()));
            Assert.NotNull(plugin.GetService<XpsDataLayerManager>());
            Assert.NotNull(plugin.GetService<SnapMapManager>());
            Assert.NotNull(plugin.GetService<LineScanManager>());
            Assert.IsType<XpsHolderProvider>(plugin.GetService<IHolderProvider>());
            // Exactly three controls are added to the UI.
            locator.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<IControl>()), Times.Exactly(3));
            plugin.Close();
        }

        [Fact]
        public void WithoutTheXpsLicenceTheFeatureStaysOffAndNoExportWorkflowIsOffered()
        {
            var locator = new Locator();
            var plugin = new XpsPlugin();
            var stored = new XpsSettings { Enabled = true };
            // The setup matches only this GUID with two null arguments; other arguments would get
            // the mock's default result.
            locator.Of<IConfigurationProvider>().Setup(c => c.GetSettings<XpsSettings>(PluginGuidHolder.Guid, null, null)).Returns(stored);

            plugin.Initialize(locator);

            // Initialization switched the stored flag off and wrote the same settings object back.
            Assert.False(stored.Enabled);
            Assert.Empty(plugin.GetWorkflows());
            locator.Of<IFeatureFlagsService>().Verify(f => f.SetFeature(It.IsAny<FeatureFlag>()), Times.Never);
            locator.Of<IConfigurationProvider>().Verify(c => c.StoreSettings(PluginGuidHolder.Guid, stored));
        }

        [Fact]
        public void TheSettingsTabAsksForARestartOnlyWhenTheFeatureIsSwitched()
        {
            var stored = new XpsSettings { Enabled = false, UseOriginalChartColors = true };
            var viewModel = new XpsSettingsViewModel(stored);
            viewModel.ImportSettings();

            viewModel.UseThemeChartColors = true;
            // Changing only the chart colours gives Success, and the stored flag becomes the
            // inverse of UseThemeChartColors.
            Assert.Equal(ApplySettingsResult.Success, viewModel.Apply());
            Assert.False(stored.UseOriginalChartColors);

            viewModel.XpsIsEnabled = true;
            Assert.Equal(ApplySettingsResult.RestartNeeded, viewModel.Apply());
            Assert.True(stored.Enabled);

            // A second Apply with nothing changed gives Success, so a restart is requested only
            // when the enabled state actually changes.
            Assert.Equal(ApplySettingsResult.Success, viewModel.Apply());
        }
    }
}
