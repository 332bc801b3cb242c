/*
 * Saves a template from one tile layer and loads it onto a second layer with other settings. The
 * work goes through PhenomTileSetTemplateManager and the DataCache it shares with
 * PhenomTileLayerManager. The saved template's serialized parameters are copied onto the loaded
 * one, which is the only data passed between the two layers.
 */
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Phenom.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void TemplateSavedFromOneTileSetIsLoadedOntoANewOne()
        {
            var world = new TestWorld();
            // No microscope is passed, so the whole round trip runs without a connection.
            var tileLayerManager = new PhenomTileLayerManager(null, null, world.Layers.Object, world.DataCache, world.License.Object);
            var templates = new PhenomTileSetTemplateManager(world.DataCache, null, tileLayerManager);
            var source = world.TileLayer(3, 2, 512, 250e-6);
            world.DataCache.GetParameters(source.Object).Hdr = true;
            var saved = Template(source.Object);

            Assert.True(templates.OnCreateTemplate(source.Object, saved.Object));
            Assert.True(templates.OnSaveTemplate(saved.Object));

            var target = world.TileLayer(1, 1, 64, 10e-6);
            var loaded = Template(target.Object);
            // Carries over the text that OnSaveTemplate put in SerializedPluginParameters.
            loaded.Object.SerializedPluginParameters = saved.Object.SerializedPluginParameters;
            Assert.True(templates.OnLoadTemplate(loaded.Object));
            Assert.True(templates.OnCreateTileLayer(target.Object, loaded.Object));

            var parameters = world.DataCache.GetParameters(target.Object);
            // The target's own 10 µm and 64 pixels must be replaced by the source's 250 µm, HDR
            // flag and 512x512, both in the cache and on the layer.
            Assert.Equal(250e-6, parameters.Hfw, 12);
            Assert.True(parameters.Hdr);
            Assert.Equal(new ScanResolution(512, 512), parameters.Resolution);
            target.Verify(l => l.SetScanResolution(512, 512));
            target.VerifySet(l => l.TileHfw = Length.FromMeters(250e-6));
        }

        private static Mock<ITileSetTemplate> Template(ITileLayer layer)
        {
            var template = new Mock<ITileSetTemplate>();
            // SetupAllProperties lets SerializedPluginParameters hold what is written to it.
            // TileLayer is set up afterwards so that it returns the given layer.
            template.SetupAllProperties();
            template.SetupGet(t => t.TileLayer).Returns(layer);
            return template;
        }
    }
}
