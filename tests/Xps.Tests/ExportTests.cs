/*
 * Builds the export workflow over a TestHost with a save prompt that always returns the export
 * file path and a viewer that shifts positions. Each test then runs the export and reads back the
 * XML it wrote. xUnit makes a new instance per test, so each test gets its own host, workflow and
 * platter Guid. The workflow's errors are caught in the error field.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Maps.Common.Services;
using Maps.LoggingService;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using MapsPlugin.XPS.Manager;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;
using Result = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Result;

namespace Xps.Tests
{
    public class ExportTests
    {
        private readonly TestHost host = new TestHost();
        private readonly ExportWorkflow workflow;
        private readonly string exportFile;
        private readonly Guid platter = Guid.NewGuid();
        /// <summary>
        /// Set by ErrorOccured; null after the workflow has run means no error was reported.
        /// </summary>
        private Exception error;

        public ExportTests()
        {
            exportFile = Path.Combine(host.SourceFolder, "avantage.xml");
            var dialog = new Mock<IDialogService>();
            dialog.Setup(d => d.PromptForSaveFile(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<bool>(), It.IsAny<int?>()))
                .Returns(new FilePromptResults(Result.Ok, exportFile, 0));
            // The viewer maps a layer position to the platter image 1 mm further right.
            var viewer = new Mock<IViewerService>();
            viewer.Setup(v => v.GetViewerPos(It.IsAny<IVisibleLayer>(), It.IsAny<Length>(), It.IsAny<Length>())).Returns<IVisibleLayer, Length, Length>((l, x, y) => new ViewerPosition(x.Meters, y.Meters));
            // For example, a layer X of 0.002 m comes back from the viewer as 0.003 m.
            viewer.Setup(v => v.GetLayerPosFromViewer(It.IsAny<IVisibleLayer>(), It.IsAny<ViewerPosition>())).Returns<IVisibleLayer, ViewerPosition>((l, p) => new Position(Length.FromMeters(p.X + 0.001), Length.FromMeters(p.Y)));
            MapsServices.Current.AddService(dialog.Object);
            MapsServices.Current.AddService(viewer.Object);

            var settings = new XpsProjectSettingsHolder(host.Application.Object, host.Configuration.Object);
            workflow = new ExportWorkflow(settings, new Mock<IMixedLoggingService>().Object);
            workflow.ErrorOccured += (s, e) => error = e;
            // Offsets are given in micrometres and the export writes them in micrometres too, as
            // the Z of 300 shows.
            settings.ProjectSettings.PlatterOffset = new Position(Length.FromMicrometers(100), Length.FromMicrometers(200), Length.FromMicrometers(300));
            // This is the Guid AddPlatter gives its image layer; without that layer the export
            // fails.
            settings.ProjectSettings.PlatterImageGuid = platter;
        }

        private IAnnotationLayer Annotation(string name, bool isArea)
        {
            var layer = Mock.Get(host.AddLayer<IAnnotationLayer>(Guid.NewGuid()));
            layer.Object.DisplayName = name;
            // Every annotation gets the same stage position, 2 mm by 3 mm, and bounds of 400 by
            // 100 µm starting there.
            layer.SetupGet(l => l.IsArea).Returns(isArea);
            layer.SetupGet(l => l.StagePosition).Returns(new PositionValue(new LengthValue(0.002), new LengthValue(0.003)));
            layer.Setup(l => l.GetVisibleBounds()).Returns(new FovRectangle(Length.FromMeters(0.002), Length.FromMeters(0.003), Length.FromMicrometers(400), Length.FromMicrometers(100)));
            return layer.Object;
        }

        private void OpenProject()
        {
            // Tests add their layers before raising this; afterwards layerExports holds an entry
            // for the annotation, which the line test reads.
            host.ProjectManager.Raise(p => p.CurrentProjectChanged += null, new ProjectEventArgs(host.Project.Object));
        }

        private XmlDocument Export()
        {
            // Ending the workflow writes the file at the path the save prompt returned.
            workflow.EndWorkflow(false);
            var document = new XmlDocument();
            document.Load(exportFile);
            return document;
        }

        private void AddPlatter()
        {
            var image = Mock.Get(host.AddLayer<IImageLayer>(platter));
            image.SetupGet(i => i.Width).Returns(Length.FromMillimeters(50));
            image.SetupGet(i => i.Height).Returns(Length.FromMillimeters(40));
            image.SetupGet(i => i.WidthInPixels).Returns(5000);
            // 50 by 40 mm over 5000 by 4000 pixels is 10 µm per pixel.
            image.SetupGet(i => i.HeightInPixels).Returns(4000);
        }

        [Fact]
        public void TheAnnotationsAreWrittenToTheMapsExportFileInPlatterCoordinates()
        {
            AddPlatter();
            Annotation("Spot 1", false);
            Annotation("Area 1", true);
            OpenProject();

            var export = Export().DocumentElement;

            Assert.Null(error);
            Assert.Equal("MapsExport", export.Name);
            // 50 mm is written as 50000 µm.
            Assert.Equal("50000", export.SelectSingleNode("PlatterDetails/TileWidth").InnerText);
            Assert.Equal("4000", export.SelectSingleNode("PlatterDetails/TilePixelHeight").InnerText);
            Assert.Equal("300", export.SelectSingleNode("PlatterDetails/StageOffsets/Z").InnerText);
            Assert.Equal("Spot 1", export.SelectSingleNode("Annotations/Point/Name").InnerText);
            // 2 mm from the annotation plus the viewer's 1 mm shift gives 3 mm, written as 3000
            // µm; the area's left edge lands at the same place.
            Assert.Equal("3000", export.SelectSingleNode("Annotations/Point/Position/X").InnerText);
            Assert.Equal("3000", export.SelectSingleNode("Annotations/Area/Position/X").InnerText);
            Assert.Equal("400", export.SelectSingleNode("Annotations/Area/Width").InnerText);
            Assert.Equal("100", export.SelectSingleNode("Annotations/Area/Height").InnerText);
        }

        [Fact]
        public void ThePlatterImageAddedAfterTheSettingsNameItLetsTheWorkflowStart()
        {
            AddPlatter();
            // Only the layer event is raised, with no project opened, and that alone is enough to
            // let the workflow start.
            host.LayersManager.Raise(m => m.LayerAdded += null, new LayerEventArgs(host.Layers[platter]));

            Assert.True(workflow.CanStartWorkflow);
        }

        [Fact]
        public void AnAreaExportedAsALineRunsAlongItsLongerSide()
        {
            AddPlatter();
            Annotation("Area 1", true);
            OpenProject();
            workflow.layerExports.Single().ExportType = LayerExportType.Line;

            var line = Export().DocumentElement.SelectSingleNode("Annotations/Line");

            Assert.Equal("3000", line.SelectSingleNode("Left/X").InnerText);
            // The area is 400 µm wide and 100 µm high, so the line runs along X from 3000 to 3000
            // + 400 = 3400 µm at a single Y.
            Assert.Equal("3400", line.SelectSingleNode("Right/X").InnerText);
            Assert.Equal(line.SelectSingleNode("Left/Y").InnerText, line.SelectSingleNode("Right/Y").InnerText);
        }

        [Fact]
        public void WithoutThePlatterImageNothingIsWrittenAndTheErrorIsReported()
        {
            Annotation("Spot 1", false);
            OpenProject();

            workflow.EndWorkflow(false);

            // No platter layer was added, so the error arrives through ErrorOccured rather than
            // being thrown, and no file is written.
            Assert.IsType<NotSupportedException>(error);
            Assert.False(File.Exists(exportFile));
        }
    }
}
