using System;
using System.Windows.Controls;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Xunit;

namespace Tomography.Tests
{
    public class StartTests
    {
        [Fact]
        public void HostStartsThePluginWhichRegistersItsMenusControlsAndIconProvider()
        {
            var host = new TomographyHost();
            var plugin = new TomographyPlugin();

            plugin.Initialize(host);

            var menus = host.Of<IMenuPopulationService>();
            // Both add-ons are verified under the plug-in's own Guid; the next test checks this
            // context menu again under another Guid once the data exchange service is installed.
            menus.Verify(m => m.RegisterMenuAddon("menuBar", PluginGuidHolder.Guid, It.IsAny<Func<Guid, Menu>>()));
            menus.Verify(m => m.RegisterMenuAddon("layerTreeLayerGroupContextMenu", PluginGuidHolder.Guid, It.IsAny<Func<Guid, Menu>>()));
            host.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<BatchPositionLayerGroupControlPlugin>()));
            host.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<BatchPositionAreaAnnotationControlPlugin>()));
            host.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<ToolbarPlugin>()));
            Assert.NotNull(plugin.GetService<BatchPositionLayerGroupIconProvider>());
            plugin.Close();
        }

        [Fact]
        public void SendToTomographyMenusNeedTheDataExchangeServiceInstalled()
        {
            var host = new TomographyHost();
            // The first test leaves this unset, so the mock answers false there.
            host.Of<IGrpcServiceManager>().SetupGet(g => g.IsServiceInstalled).Returns(true);

            new TomographyPlugin().Initialize(host);

            var menus = host.Of<IMenuPopulationService>();
            menus.Verify(m => m.RegisterMenuAddon("layerTreeAnnotationLayerContextMenu", PluginGuidHolder.CryoPluginGuid, It.IsAny<Func<Guid, Menu>>()));
            // This layer-group registration uses Guid.Empty, unlike the one under
            // PluginGuidHolder.Guid verified in the first test.
            menus.Verify(m => m.RegisterMenuAddon("layerTreeLayerGroupContextMenu", Guid.Empty, It.IsAny<Func<Guid, Menu>>()));
        }

        [Fact]
        public void WithoutAConnectedMicroscopeNothingIsRegistered()
        {
            var microscope = new Mock<ITemMicroscopeManager>();
            var host = new TomographyHost(microscope.Object);
            var plugin = new TomographyPlugin();

            plugin.Initialize(host);

            // It.IsAny with Times.Never covers every control and every add-on, so any registration
            // at all fails the test.
            host.Of<IUIPopulationService>().Verify(u => u.AddControl(It.IsAny<IControl>()), Times.Never);
            host.Of<IMenuPopulationService>().Verify(m => m.RegisterMenuAddon(It.IsAny<string>(), It.IsAny<Guid>(), It.IsAny<Func<Guid, Menu>>()), Times.Never);
            Assert.Null(plugin.GetService<BatchPositionLayerGroupIconProvider>());
            plugin.Close();
        }
    }
}
