/*
 * Checks two readers. The first reads a project folder's serialized description back with its EDS
 * layers. The second is the mineral-variety CSV parser: it imports rows, and it reports a bad cell
 * by its spreadsheet address. The project test writes a MapsProjectInfo with
 * DataContractSerializer, then loads the folder through MapsProjectInfo.Create. The CSV tests turn
 * text into UTF-8 bytes in a MemoryStream for MineralVarietyParser.ParseFromStream, and both share
 * one header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.Csv;
using Welteren.Utils.Common;
using Xunit;

namespace Analysis.Tests
{
    public class ProjectAndCsvTests
    {
        [Fact]
        public void ProjectDescriptionIsReadWithItsEdsLayers()
        {
            // Each run gets a fresh folder named with a dash-free Guid, and finally removes it
            // with everything in it.
            var dir = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Only this layer carries the EDS plug-in Guid. Its display name has a
                // backslash-separated prefix that FriendlyName is expected to drop.
                var eds = new TileLayer { Guid = Guid.NewGuid(), DisplayName = @"Sample\EDS map", PluginGuid = NanominProjectConstants.EdsPluginGuid };
                var bse = new TileLayer { Guid = Guid.NewGuid(), DisplayName = "BSE", PluginGuid = Guid.NewGuid() };
                // The EDS layer sits one group deeper than the BSE layer, so GetEdsLayers must
                // descend into nested groups to find it. The BSE layer's random plug-in Guid keeps
                // it out.
                var written = new MapsProjectInfo
                {
                    DisplayName = "Ore 12",
                    Guid = Guid.NewGuid(),
                    LayerGroups = new List<LayerGroup> { new LayerGroup { Layers = new List<ILayer> { bse, new LayerGroup { Layers = new List<ILayer> { eds } } } } }
                };
                // Written under MapsProjectInfo.ProjectDataFileName, the name Create must find in
                // the folder for the asserts below to pass.
                using (var file = File.Create(Path.Combine(dir, MapsProjectInfo.ProjectDataFileName)))
                {
                    new DataContractSerializer(typeof(MapsProjectInfo)).WriteObject(file, written);
                }

                var project = MapsProjectInfo.Create(dir);

                Assert.Equal("Ore 12", project.DisplayName);
                Assert.Equal(dir, project.ProjectPath);
                var layer = Assert.Single(project.GetEdsLayers());
                Assert.Equal(eds.Guid, layer.Guid);
                Assert.Equal("EDS map", layer.FriendlyName);
                // A folder that does not exist yields null, not an exception.
                Assert.Null(MapsProjectInfo.Create(Path.Combine(dir, "missing")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Thirteen columns: A to J hold the mineral fields, with density in F, and each later
        /// column is an element whose cells hold percent values.
        /// </summary>
        private const string VarietyHeader = "Class, Group, Mineral, Variety, Trace Mineral, Density, Hardness, Red, Green, Blue, Si, O, Fe\n";

        [Fact]
        public void MineralVarietiesAreImported()
        {
            // The trailing Fe cell is empty and is skipped, so only Si and O reach Chemistry.
            var csv = VarietyHeader + "Silicates, Quartz, Quartz, Quartz, false, 2.65, 7, 200, 200, 255, 46.7, 53.3,\n";

            var varieties = new MineralVarietyParser().ParseFromStream(new MemoryStream(Encoding.UTF8.GetBytes(csv)));

            var quartz = Assert.Single(varieties);
            Assert.Equal("Quartz", quartz.VarietyName);
            Assert.Equal(2.65, quartz.DensityProperty);
            Assert.Equal(255, quartz.Color.B);
            // Percents arrive divided by 100 (46.7 → 0.467) and paired with atomic numbers 14 and
            // 8. Rounding to three places absorbs float error.
            Assert.Equal(new[] { (14, 0.467f), (8, 0.533f) }, quartz.Chemistry.Select(c => (c.atomicNumber, (float)Math.Round(c.compoundPercentage, 3))));
        }

        [Fact]
        public void BadCellIsReportedWithItsSpreadsheetAddress()
        {
            // The hematite row has text in the density column. Counting the header as row 1, that
            // row is 3, so the cell is F3; its empty Si cell is not what gets reported.
            var csv = VarietyHeader + "Silicates, Quartz, Quartz, Quartz, false, 2.65, 7, 200, 200, 255, 46.7, 53.3,\n" +
                      "Oxides, Hematite, Hematite, Hematite, false, heavy, 6, 150, 0, 0, , 30, 70\n";

            // Assert.Throws demands exactly Exception, not a subclass.
            var error = Assert.Throws<Exception>(() => new MineralVarietyParser().ParseFromStream(new MemoryStream(Encoding.UTF8.GetBytes(csv))));

            Assert.Equal("Failed to parse Double at cell F3.", error.Message);
        }
    }
}
