using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.Manager.Templates;
using Maps.Plugin.ChemiSem.Plugin.Control_plugins;
using Maps.Plugin.ChemiSem.ViewModels.Tileset_and_templates;
using Maps.Plugin.SEM.API;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace ChemiSem.Tests
{
    public class TemplateTests
    {
        private static Mock<ITileSetTemplate> Template()
        {
            var template = new Mock<ITileSetTemplate>();
            // Add and remove callbacks edit this dictionary, and ExternalPluginParameters returns
            // it, so parameters written by the manager can be read back.
            var parameters = new Dictionary<Guid, object>();
            template.SetupGet(t => t.ExternalPluginParameters).Returns(parameters);
            // The dictionary is created once at setup, so every read returns the same instance.
            // This is why writing a saved string into it, as the first test does, persists.
            template.SetupGet(t => t.SerializedExternalPluginParameters).Returns(new Dictionary<Guid, string>());
            template.Setup(t => t.AddOrUpdateExternallParameters(It.IsAny<Guid>(), It.IsAny<object>())).Callback<Guid, object>((g, p) => parameters[g] = p);
            template.Setup(t => t.RemoveExternallParameters(It.IsAny<Guid>())).Callback<Guid>(g => parameters.Remove(g));
            template.SetupProperty(t => t.PluginParametersObject);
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

            // The steps run in order: copy parameters from the layer into the template, serialize
            // them, copy only the serialized string into a fresh template, deserialize, then apply
            // to a second rig's layer.
            manager.OnApplyTileLayer(made.Object, rig.Layer.Object);
            manager.OnSaveTemplate(made.Object);
            var loaded = Template();
            loaded.Object.SerializedExternalPluginParameters[PluginGuidsHolder.Guid] = made.Object.SerializedExternalPluginParameters[PluginGuidsHolder.Guid];
            manager.OnLoadTemplate(loaded.Object);
            var other = new Rig();
            manager.ApplyTemplateToTileSet(other.Layer.Object, loaded.Object.ExternalPluginParameters[PluginGuidsHolder.Guid]);

            // The manager was built over the first rig's provider, so the parameters applied to
            // the other layer are read back through that same provider.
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

            // The rig's layer still lists two elements, yet the template's element list is empty.
            Manager(rig).OnApplyTileLayer(made.Object, rig.Layer.Object);

            var parameters = (EdsParameters)made.Object.ExternalPluginParameters[PluginGuidsHolder.Guid];
            Assert.False(parameters.PerformEdsAcquisition);
            Assert.Empty(parameters.EdsAnalysisParameters.Elements);
        }

        [Fact]
        public void TheTemplatesEdsPanelSetsDwellAndFramesOnTheTemplatesSemAcquisitionAndComputesTheAcquisitionTime()
        {
            var rig = new Rig();
            var template = Template();
            template.SetupGet(t => t.TileLayer).Returns(rig.Layer.Object);
            // The template first gets the layer's EDS parameters, unlike the factory template in
            // the next test.
            Manager(rig).OnApplyTileLayer(template.Object, rig.Layer.Object);
            var control = TemplateControl(rig);

            // Serve builds the view model synchronously because TemplateControl's dispatcher runs
            // each delegate at once.
            control.Serve(template.Object);
            var panel = ((TileSetTemplateEditChemiSemViewModel)control.Control.DataContext).EdsParametersViewModel;
            panel.NumberOfFrames = 4;
            panel.DwellTime = 2e-5;

            var sem = SemApi.Current.SemTileSetInfo.GetTemplateAcquisitionParameters(template.Object);
            Assert.Equal((2e-5, 4u), (sem.DwellTimeInSeconds, sem.NumberOfFrames));
            // Acquisition time is dwell times frames times scan width times height, compared to
            // nine decimal places.
            Assert.Equal(2e-5 * 4 * sem.ScanResolution.Width * sem.ScanResolution.Height, panel.AcquisitionTime, 9);
        }

        [Fact]
        public void AFactoryTemplateWithoutEdsParametersOpensWithTheEdsTabDisabled()
        {
            var rig = new Rig();
            var template = Template();
            template.SetupGet(t => t.TileLayer).Returns(rig.Layer.Object);
            template.SetupGet(t => t.IsFactory).Returns(true);
            var control = TemplateControl(rig);

            // Nothing put EDS parameters on this factory template, and that is why the tab stays
            // disabled.
            control.Serve(template.Object);

            Assert.False(((TileSetTemplateEditChemiSemViewModel)control.Control.DataContext).IsEdsTabEnabled);
        }

        [Fact]
        public void TheFactoryTemplateTakesACopyOfTheSemFactoryTemplatesAcquisitionWithTheChemiSemScan()
        {
            var rig = new Rig();
            var semFactory = Template();
            semFactory.SetupGet(t => t.Guid).Returns(new Guid("98E79E37-6EF0-443F-B110-14B3606C87BA"));
            semFactory.SetupGet(t => t.Mode).Returns("Electron");
            var made = Template();
            made.SetupGet(t => t.TileLayer).Returns(rig.Layer.Object);
            var templates = new List<ITileSetTemplate> { semFactory.Object };

            // The factory callback ignores its Guid argument and always returns made.
            Manager(rig).CreateFactoryTemplateForExternalPlugin(templates, guid => made.Object);

            // The new factory template takes the SEM factory template's place in the list, at the
            // same index.
            Assert.Same(made.Object, templates[0]);
            var factory = SemApi.Current.SemTileSetInfo.GetTemplateAcquisitionParameters(made.Object);
            // The new template gets its own dwell, frames and the layer's 512 by 442 scan.
            Assert.Equal((5e-6, 10u, new ScanResolution(512, 442)), (factory.DwellTimeInSeconds, factory.NumberOfFrames, factory.ScanResolution));
            var sem = SemApi.Current.SemTileSetInfo.GetTemplateAcquisitionParameters(semFactory.Object);
            Assert.Equal((Rig.Sem.DwellTimeInMicroSeconds * 1e-6, 1u, Rig.Sem.ScanResolution), (sem.DwellTimeInSeconds, sem.NumberOfFrames, sem.ScanResolution));
            Assert.Equal(1e-3, rig.Layer.Object.TileHfw.Meters);
        }

        /// <summary>The plug-in's template control, with a dispatcher that runs each call at once.</summary>
        private static TileSetTemplateControlPlugin TemplateControl(Rig rig)
        {
            var dispatcher = new Mock<IDispatcherService>();
            // Runs each dispatched delegate at once with its arguments, so UI updates happen
            // before the test's asserts.
            dispatcher.Setup(d => d.Invoke(It.IsAny<Delegate>(), It.IsAny<object[]>())).Callback<Delegate, object[]>((method, args) => method.DynamicInvoke(args));
            return new TileSetTemplateControlPlugin(Mock.Of<IProcessingJobDirector>(), Mock.Of<IDialogService>(), Mock.Of<IDialogFactoryService>(),
                rig.ParametersProvider, rig.Logging.Object, dispatcher.Object, Mock.Of<ISelectionService>());
        }
    }
}
