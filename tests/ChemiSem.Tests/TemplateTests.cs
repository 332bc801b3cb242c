using System;
using System.Collections.Generic;
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Templates;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

namespace ChemiSem.Tests
{
    public class TemplateTests
    {
        private static Mock<ITileSetTemplate> Template()
        {
            var template = new Mock<ITileSetTemplate>();
            var parameters = new Dictionary<Guid, object>();
            template.SetupGet(t => t.ExternalPluginParameters).Returns(parameters);
            template.SetupGet(t => t.SerializedExternalPluginParameters).Returns(new Dictionary<Guid, string>());
            template.Setup(t => t.AddOrUpdateExternallParameters(It.IsAny<Guid>(), It.IsAny<object>())).Callback<Guid, object>((g, p) => parameters[g] = p);
            template.Setup(t => t.RemoveExternallParameters(It.IsAny<Guid>())).Callback<Guid>(g => parameters.Remove(g));
            return template;
        }

        private static ChemiSemExternalTemplateManager Manager(Rig rig) =>
            new ChemiSemExternalTemplateManager(rig.Logging.Object, Mock.Of<ITileSetTemplatesService>(s => s.ActivateTemplate == Mock.Of<ITileSetTemplate>()), rig.ParametersProvider);

        [Fact]
        public void ATemplateMadeFromATileSetIsSavedLoadedAndAppliedToAnotherTileSet()
        {
            var rig = new Rig();
            rig.Parameters.DwellTimeInSeconds = 2e-5;
            rig.Parameters.EdsAnalysisParameters.QuantMapsType = QuantMapsType.AtomicPercentage;
            var manager = Manager(rig);
            var made = Template();

            manager.OnApplyTileLayer(made.Object, rig.Layer.Object);
            manager.OnSaveTemplate(made.Object);
            var loaded = Template();
            loaded.Object.SerializedExternalPluginParameters[PluginGuidsHolder.Guid] = made.Object.SerializedExternalPluginParameters[PluginGuidsHolder.Guid];
            manager.OnLoadTemplate(loaded.Object);
            var other = new Rig();
            manager.ApplyTemplateToTileSet(other.Layer.Object, loaded.Object.ExternalPluginParameters[PluginGuidsHolder.Guid]);

            var applied = rig.ParametersProvider.GetEdsParameters(other.Layer.Object);
            Assert.Equal(2e-5, applied.DwellTimeInSeconds);
            Assert.Equal(new[] { 26, 14 }, applied.EdsAnalysisParameters.Elements.ToArray());
            Assert.Equal(QuantMapsType.AtomicPercentage, applied.EdsAnalysisParameters.QuantMapsType);
        }

        [Fact]
        public void ATileSetWithoutEdsAcquisitionGivesATemplateWithDefaultParameters()
        {
            var rig = new Rig();
            rig.Parameters.PerformEdsAcquisition = false;
            var made = Template();

            Manager(rig).OnApplyTileLayer(made.Object, rig.Layer.Object);

            var parameters = (EdsParameters)made.Object.ExternalPluginParameters[PluginGuidsHolder.Guid];
            Assert.False(parameters.PerformEdsAcquisition);
            Assert.Empty(parameters.EdsAnalysisParameters.Elements);
        }
    }
}
