/*
 * Tests the two import paths into the Cryo layer manager. One reads a project file and makes a
 * lamella layer per site. The other reads a lamella-site XML element into the parameters of a
 * layer that already exists, found through the context's Guid translation table. xUnit builds a
 * new instance for each test, so each test gets a fresh CryoHost with no layers.
 */
using System.IO;
using System.Linq;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using Maps.Host;
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.AutoTemFileImport;
using Plugin.Cryo.Manager;
using Xunit;

namespace Cryo.Tests
{
    public class ImportTests
    {
        private readonly CryoHost host = new CryoHost();

        /// <summary>
        /// Writes the text to a new temporary file and returns its path. The file is not deleted.
        /// </summary>
        private static string Temp(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void AnAutoTemProjectBecomesLamellaSitesInReverseFileOrder()
        {
            var import = new AutoTemFileImportService(host.Of<Maps.Plugins.Interfaces.Services.ILayersManagerService>().Object, host.LayerManager, host.Sites, host.Settings);
            // The positions mix forms: "1.5 mm", "-2 um", a bare "0.003" and "4e-3 m". For A this
            // should give X = 1.5e-3 m and Y = -2e-6 m.
            string file = Temp("<AutoTEM><Instrument><SystemType>Aquilos</SystemType></Instrument><Project><Name>P</Name><Sites>" +
                "<Site><Name>A</Name><Parameters><Position><X>1.5 mm</X><Y>-2 um</Y></Position></Parameters></Site>" +
                "<Site><Name>B</Name><Parameters><Position><X>0.003</X><Y>4e-3 m</Y></Position></Parameters></Site>" +
                "</Sites></Project></AutoTEM>");

            import.ImportProject(file);

            // Sites are added in reverse: B was second in the file but is created first.
            Assert.Equal(new[] { "B", "A" }, host.Layers.Select(l => l.DisplayName));
            // Index 1 is A, because of the reversed order.
            var a = host.Layers[1];
            Assert.Equal(1.5e-3, a.Origin.X.Value.Meters, 12);
            Assert.Equal(-2e-6, a.Origin.Y.Value.Meters, 12);
            // The file gives no Z, so Z comes out as zero.
            Assert.Equal(0, a.Origin.Z.Value.Meters);
            Assert.True(host.Layers.All(l => host.LayerManager.IsLayerOfType(l, LayerType.Lamella)));
            var site = (SiteParameters)host.LayerManager.GetParameters(a);
            // The import leaves exactly one timeline entry, a note with this text.
            Assert.Equal("Imported from file.", ((SiteTimelineNote)site.TimelineItems.Single()).Note);
        }

        [Fact]
        public void AProjectFileThatAnotherProgramHoldsOpenForWritingIsImported()
        {
            var import = new AutoTemFileImportService(host.Of<Maps.Plugins.Interfaces.Services.ILayersManagerService>().Object, host.LayerManager, host.Sites, host.Settings);
            string file = Temp("<AutoTEM><Project><Name>P</Name><Sites><Site><Name>A</Name><Parameters><Position><X>0.001</X><Y>0.002</Y></Position></Parameters></Site></Sites></Project></AutoTEM>");

            // The other handle has write access and shares only reading. .NET therefore lets the
            // import open the file only for reading, with sharing that allows the existing writer.
            using (new FileStream(file, FileMode.Open, FileAccess.Write, FileShare.Read))
            {
                import.ImportProject(file);
            }

            Assert.Equal("A", host.Layers.Single().DisplayName);
        }

        [Fact]
        public void AMissingProjectFileIsReportedAndNothingIsMade()
        {
            var import = new AutoTemFileImportService(host.Of<Maps.Plugins.Interfaces.Services.ILayersManagerService>().Object, host.LayerManager, host.Sites, host.Settings);

            // The missing file raises FileNotFoundException, and no layer is made first.
            Assert.Throws<FileNotFoundException>(() => import.ImportProject(Path.Combine(Path.GetTempPath(), "no-such-autotem.dat")));
            Assert.Empty(host.Layers);
        }

        [Fact]
        public void ALamellaSiteFileIsReadIntoTheSiteParameters()
        {
            var guid = System.Guid.NewGuid();
            var layer = host.AddLayer("Lamella 1", default(Rendario.Applications.Perseus.Base.Types.Position));
            var document = new System.Xml.XmlDocument();
            // The root is namespace-qualified and its children are not. The expected values show
            // the units: MappingWD 7000 becomes 7 mm and MillingWD 16500 becomes 16.5 mm, so both
            // are read as micrometres. Thickness 0.2 stays 0.2 µm, and the angle is in degrees.
            document.LoadXml("<cryo:LamellaSite xmlns:cryo=\"http://www.thermofisher.com/schemas/cryo\"><Guid>" + guid + "</Guid><MappingWD>7000</MappingWD>" +
                "<EucentricPosition><X>0.001</X><Y>0.002</Y><Z>0.0005</Z><R>0.5</R></EucentricPosition><MillingWD>16500</MillingWD>" +
                "<LamellaStatus>Milled</LamellaStatus><Thickness>0.2</Thickness><MillingAngle>12</MillingAngle>" +
                "<Timeline><TimelineItem><Time>2024-01-02T03:04:05</Time><Note>thinned</Note></TimelineItem></Timeline></cryo:LamellaSite>");
            var context = new ZenvetoDataReaderContext(null, Path.GetTempPath());
            // Maps the Guid written in the file to the layer's Guid. Without this entry the reader
            // has no layer to write into.
            context.GuidTranslationTable[guid] = layer.Guid;

            Assert.True(new LamellaSiteReader(host.LayerManager).TryRead(document.DocumentElement, context));

            var site = (SiteParameters)host.LayerManager.GetParameters(layer);
            Assert.Equal(7, site.MappingWD.Millimeters, 9);
            Assert.Equal(0.002, site.EucentricPosition.Y.Value.Meters, 12);
            Assert.Equal(16.5, site.LamellaWD.Millimeters, 9);
            Assert.Equal(ELamellaStatus.Milled, site.LamellaStatus);
            Assert.Equal(0.2, site.LamellaThickness.Value.Micrometers, 9);
            Assert.Equal(12, site.MillingAngle.Value.Degrees, 9);
            // The XML has no rating element, so the rating stays null.
            Assert.Null(site.LamellaRating);
            Assert.Equal("thinned", ((SiteTimelineNote)site.TimelineItems.Single()).Note);
        }

        [Fact]
        public void ALamellaSiteOfALayerNotImportedIsRefused()
        {
            var document = new System.Xml.XmlDocument();
            // This time the namespace is the default one, and the Guid is not in the translation
            // table, which is empty.
            document.LoadXml("<LamellaSite xmlns=\"http://www.thermofisher.com/schemas/cryo\"><Guid>" + System.Guid.NewGuid() + "</Guid></LamellaSite>");

            Assert.False(new LamellaSiteReader(host.LayerManager).TryRead(document.DocumentElement, new ZenvetoDataReaderContext(null, Path.GetTempPath())));
        }
    }
}
