/*
 * Drives the standards set-up step through its view model on a SemMicroscope, saving one stage
 * position for each of three chosen standards. It then checks what StandardsService reads back
 * once the workflow has moved past the step. The locations file is written into a folder made by
 * TestKit.NewFolder.
 */
using System;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.Host;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.Steps;
using Maps.Mineralogy.Plugin.Workflows.BseStandardLocation.ViewModels;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using SystemWrapper.IO;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>The standards set-up wizard as its view model drives it, on the stand-in SEM.</summary>
    public class WorkflowTests
    {
        [Fact]
        public void ThreeStandardsPlacedAtTheStagePositionsAreSavedWhenTheWizardEnds()
        {
            var sem = new SemMicroscope();
            var standards = new StandardsService(new StandardLocationsFileHandler(TestKit.SystemData(TestKit.NewFolder("standards")), new PathWrap(), new FileWrap(), new DataContractSerializerWrapperFactory()));
            var layers = new Mock<ILayersManagerService>().Object;
            var workflow = new MineralogyStandardsSetupWorkflow(new Mock<IAcquisitionJobDirector>().Object, TestKit.LayerData(layers), layers);
            var step = new MineralogyStandardsSetupStep(workflow, sem, new StandardPositioningService(sem), standards);
            var viewModel = new MineralogyStandardsSetupStepViewModel(step);

            viewModel.Standard1Choice = StandardChoice.Quartz;
            viewModel.Standard2Choice = StandardChoice.Galena;
            // A standard already picked is no longer offered for the remaining slots.
            Assert.DoesNotContain(StandardChoice.Galena, viewModel.AvailableStandardChoices);
            viewModel.Standard3Choice = StandardChoice.Gold;
            for (var i = 1; i <= 3; i++)
            {
                // Standard i is saved at (i mm, -i mm), so standard 2 has X = 2 mm and standard 3
                // has Y = -3 mm. Below these are read back in metres as 0.002 and -0.003.
                sem.MoveTo(this, new Position(Length.FromMillimeters(i), Length.FromMillimeters(-i), null, Angle.FromDegrees(0)));
                // Picks the i-th save command; the step must report completed only after the third
                // position is saved, not after the first or second.
                new[] { viewModel.SaveStandard1StageLocationCommand, viewModel.SaveStandard2StageLocationCommand, viewModel.SaveStandard3StageLocationCommand }[i - 1].Execute(null);
                Assert.Equal(i == 3, step.IsCompleted);
            }

            // Moving past the step is what stores the locations, so they are read back only after
            // this call.
            workflow.MoveNext();

            // Ordered by Index so the list follows slot order, matching the order in which the
            // choices were made.
            var saved = standards.GetStandardLocations().Locations.OrderBy(l => l.Index).ToList();
            Assert.Equal(new[] { "Quartz", "Galena", "Gold" }, saved.Select(l => l.StandardName));
            Assert.Equal(0.002, saved[1].StageX, 9);
            Assert.Equal(-0.003, saved[2].StageY, 9);
        }
    }
}
