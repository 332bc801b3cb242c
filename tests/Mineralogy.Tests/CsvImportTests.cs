/*
 * Feeds measurement set-up sheets, written to temporary files, through MineralogyCsvImportService.
 * The parser, the validation and the layer-data service are real objects, while the holder,
 * templates, microscope and layers manager are mocks. The constructor builds a holder with one
 * reference hole and two sample holes, one template named "Mineralogy", and a layers manager that
 * returns a new SEM tile-set mock on every create call. The cache's LayerDataCreated event fills
 * the created dictionary, which is how each test reads back the parameters stored for every tile
 * set the import made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>Tile sets created from a measurement set-up sheet, on a holder with two sample holes.</summary>
    public class CsvImportTests
    {
        /// <summary>
        /// The column order every test row follows: Sample Weight is the sixth column and Size
        /// fraction Weight % the eighth.
        /// </summary>
        private const string Header = "Hole Position,Survey Name,Survey Description,Sample Name,Sample Description,Sample Weight,Size fraction,Size fraction Weight %,Mineralogy Project Name,Replicate,Template,Sample Code";
        private readonly Mock<ILayersManagerService> layers = new Mock<ILayersManagerService>();
        /// <summary>
        /// Filled only by the LayerDataCreated handler, keyed by the tile layer the event carries.
        /// </summary>
        private readonly Dictionary<ITileLayer, MineralogyTileSetParameters> created = new Dictionary<ITileLayer, MineralogyTileSetParameters>();
        private readonly MineralogyCsvImportService service;

        public CsvImportTests()
        {
            // Only the two non-reference holes count as sample positions: the tests expect
            // positions 1 and 2 to import and position 3 to be out of range.
            var holes = new[] { Hole("Reference", true), Hole("Hole 1", false), Hole("Hole 2", false) };
            var holder = new Mock<IHolderService>();
            holder.SetupGet(h => h.CurrentHolder.SampleAreaDefinitons).Returns(holes.ToList());
            // Every hole gets the same stage region, whatever the hole or angle.
            holder.Setup(h => h.CalculateSampleAreaStageRegion(It.IsAny<ISampleAreaDefinition>(), It.IsAny<Angle>()))
                .Returns(new FovRectangle(Length.FromMillimeters(1), Length.FromMillimeters(2), Length.FromMillimeters(3), Length.FromMillimeters(3)));
            var template = new Mock<ITileSetTemplate>();
            template.SetupGet(t => t.DisplayName).Returns("Mineralogy");
            var templates = new Mock<ITileSetTemplatesService>();
            templates.SetupGet(t => t.Templates).Returns(new[] { template.Object });
            var microscope = new Mock<IMicroscopeManager>();
            microscope.SetupGet(m => m.CurrentStagePosition).Returns(new Position(Length.Zero, Length.Zero, null, Angle.FromDegrees(0)));
            layers.Setup(l => l.GetAllLayers()).Returns(new List<ILayer>());
            // The lambda overload runs on every call, so each created tile set is a new mock with
            // its own guid. A plain Returns(value) would hand back one layer every time, and the
            // second row would overwrite the first entry in created.
            layers.Setup(l => l.CreateNewTileLayer(It.IsAny<TileLayerCreationParameters>())).Returns(() => TestKit.SemTileSet(Guid.NewGuid()).Object);
            var layerData = TestKit.LayerData(out var tileSets, layers.Object);
            // The event's layer is cast to ITileLayer to key the dictionary, so every layer the
            // import creates must be a tile layer.
            tileSets.LayerDataCreated += (s, e) => created[(ITileLayer)e.Layer] = e.Data;
            var parser = new MeasurementSetupCsvParser();
            var validation = new MineralogyCsvImportValidation(holder.Object, parser, templates.Object, new MineralogyMiningTagValidation(), new Mock<ICoreDialogService>().Object);
            service = new MineralogyCsvImportService(layers.Object, parser, holder.Object, templates.Object, layerData, validation, microscope.Object);
        }

        [Fact]
        public void EachRowBecomesATileSetWithItsMiningTags()
        {
            var result = service.CreateTileSetsFromCsv(Write(Header, "1,Survey,,Ore A,,12.5,+75um,40,Project,R1,Mineralogy,A1", "2,Survey,,Ore B,,8,-75um,60,Project,R1,Mineralogy,B1"));

            Assert.True(result.Succeeded);
            // Sample names come from the fourth column of each row, and the assertion expects them
            // in sheet order.
            Assert.Equal(new[] { "Ore A", "Ore B" }, created.Values.Select(p => p.ReportingParameters.SampleName));
            Assert.All(created.Values, p => Assert.True(p.PerformEDSAcquisition));
            // 40 is the first row's Size fraction Weight % value.
            Assert.Equal(40, created.Values.First().ReportingParameters.SizeFractionWeightPercent);
        }

        [Fact]
        public void ARowOutsideTheHolderStopsTheWholeImport()
        {
            // Row 1 alone is valid, yet created stays empty: the whole sheet is validated before
            // any tile set is created.
            var result = service.CreateTileSetsFromCsv(Write(Header, "1,Survey,,Ore A,,12.5,+75um,40,Project,R1,Mineralogy,A1", "3,Survey,,Ore B,,8,-75um,60,Project,R1,Mineralogy,B1"));

            Assert.False(result.Succeeded);
            Assert.Contains("Hole Position is out of range", result.ErrorMessage);
            Assert.Empty(created);
        }

        [Fact]
        public void ANonNumericWeightIsReportedByColumn()
        {
            var result = service.CreateTileSetsFromCsv(Write(Header, "1,Survey,,Ore A,,heavy,+75um,40,Project,R1,Mineralogy,A1"));

            Assert.False(result.Succeeded);
            // The message names the property SampleWeight, not the column header "Sample Weight",
            // and quotes the raw cell.
            Assert.Equal("'heavy' is an invalid value for SampleWeight. It must be a numerical value.", result.ErrorMessage);
        }

        private static ISampleAreaDefinition Hole(string name, bool reference)
        {
            var hole = new Mock<ISampleAreaDefinition>();
            hole.SetupGet(h => h.Name).Returns(name);
            hole.SetupGet(h => h.IsReferencePoint).Returns(reference);
            return hole.Object;
        }

        /// <summary>
        /// A new folder on every call keeps each test's sheet separate, since every file is named
        /// setup.csv.
        /// </summary>
        private static string Write(params string[] lines)
        {
            var file = Path.Combine(TestKit.NewFolder("csv"), "setup.csv");
            File.WriteAllLines(file, lines);
            return file;
        }
    }
}
