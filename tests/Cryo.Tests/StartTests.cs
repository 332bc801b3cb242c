/*
 * Starts the Cryo plug-in the way the host does. MEF finds the single IPluginFactory export in
 * CryoPlugin, and Initialize receives a locator that hands out a real data reader and a real SEM
 * microscope and a mock for every other service. The test then checks what the plug-in registered
 * and how it deals with the licence. A second test writes a bad value into the plug-in assembly's
 * .config file and restores the file afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Moq;
using Plugin.Cryo;
using Plugin.Cryo.Manager;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Xunit;

namespace Cryo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A host's service locator: its SEM microscope and data reader stand-ins, and for every
        /// other service a mock (the licence service answers no licence is activated).
        /// </summary>
        private class Locator : IServiceLocator
        {
            /// <summary>
            /// One Moq mock per requested type, created on demand by Of&lt;T&gt;.
            /// </summary>
            public readonly Dictionary<Type, Mock> Mocks = new Dictionary<Type, Mock>();
            public readonly ZenvetoDataReaderService Reader = new ZenvetoDataReaderService();
            public readonly SemMicroscope Sem = new SemMicroscope();

            public Mock<T> Of<T>() where T : class
            {
                if (!Mocks.TryGetValue(typeof(T), out var mock))
                {
                    Mocks[typeof(T)] = mock = new Mock<T> { DefaultValue = DefaultValue.Mock };
                }
                return (Mock<T>)mock;
            }

            /// <summary>
            /// The data reader and the microscope are the real instances above, so the test can
            /// inspect the reader's registrations afterwards. Every other type gets its mock.
            /// </summary>
            public T GetService<T>() where T : class =>
                typeof(T) == typeof(IZenvetoDataReaderService) ? (T)(object)Reader : typeof(T) == typeof(ISemManager) ? (T)(object)Sem : Of<T>().Object;

            public IEnumerable<T> GetServices<T>() where T : class => new[] { GetService<T>() };
        }

        [Fact]
        public void TheHostStartsThePlugInWhichRegistersItsReaderAndServicesWhileTheLicenceKeepsItOff()
        {
            var locator = new Locator();
            // Goes into the process-wide registry before Initialize so that the plug-in can find
            // it there.
            Maps.Common.Services.MapsServices.Current.AddService(locator.Of<Maps.Plugins.Interfaces.Services.ViewLookupService.IViewLookupService>().Object);
            var stored = new CryoSettings { Enabled = true };
            // The plug-in's stored settings start out enabled and are returned as this same
            // object.
            locator.Of<IConfigurationProvider>().Setup(c => c.GetSettings<CryoSettings>(PluginGuidHolder.Guid, null, null)).Returns(stored);
            // The catalog holds only CryoPlugin, so Single() fails if it exports no IPluginFactory
            // or more than one.
            var plugin = new CompositionContainer(new TypeCatalog(typeof(CryoPlugin))).GetExports<IPluginFactory>().Single().Value;

            plugin.Initialize(locator);

            Assert.Equal("CryoTemPrep", plugin.DisplayName);
            // The lamella-site reader must be the only root reader on the real data reader.
            Assert.IsType<LamellaSiteReader>(locator.Reader.RootReaders.Single());
            Assert.NotNull(plugin.GetService<CryoLayerManager>());
            Assert.NotNull(plugin.GetService<CryoProjectSettingsHolder>());
            Assert.NotNull(plugin.GetService<SiteIconProvider>());
            // At least three controls are added to the UI population service.
            locator.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<IControl>()), Times.AtLeast(3));
            // The licence mock gives no activation, so Enabled is turned off in the stored object
            // itself. The plug-in stays inactive, and that same object is saved back.
            Assert.False(stored.Enabled);
            Assert.False(plugin.Active);
            locator.Of<IConfigurationProvider>().Verify(c => c.StoreSettings(PluginGuidHolder.Guid, stored));
            plugin.Close();
        }

        [Fact]
        public void AMistypedSettingInThePlugInsConfigKeepsItsDefault()
        {
            // Opens the .config of the assembly that defines CryoConfiguration. The text is kept
            // first and written back in finally, so the file is restored even if the assertion
            // fails.
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(CryoConfiguration).Assembly.Location);
            string original = System.IO.File.ReadAllText(config.FilePath);
            config.AppSettings.Settings.Add(CryoConfiguration.EnableAutoTemImportSettingName, "ture");
            config.Save();
            try
            {
                // "ture" is not a valid boolean, so the setting keeps its default of false.
                Assert.False(new CryoConfiguration().EnableAutoTemImport);
            }
            finally
            {
                System.IO.File.WriteAllText(config.FilePath, original);
            }
        }
    }
}
