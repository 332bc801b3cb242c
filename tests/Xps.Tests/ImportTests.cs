/*
 * Registers the plug-in's root readers on a TestHost reader, wraps each XML fragment in an Export
 * element and reads it. Each test then checks the parameter caches, the project settings, the
 * files copied from the source folder into the project, and the errors the host collected. Each
 * reader shares its cache with its manager and with the test, so what a reader stores is read back
 * through the fields. A failure in one part is reported through host.Errors while the rest is
 * still imported.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Maps.Host;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using MapsPlugin.XPS.Manager;
using Moq;
using Xunit;

namespace Xps.Tests
{
    public class ImportTests
    {
        private readonly TestHost host = new TestHost();
        private readonly Guid point = Guid.NewGuid(), snapMap = Guid.NewGuid(), channel = Guid.NewGuid(), lineScan = Guid.NewGuid(), holder = Guid.NewGuid(), fiducial = Guid.NewGuid();
        /// <summary>
        /// The caches are keyed by the plug-in Guid, one per parameter type.
        /// </summary>
        private readonly AnnotationLayerDataCache<XpsDataParameters> pointCache = new AnnotationLayerDataCache<XpsDataParameters>(PluginGuidHolder.Guid);
        private readonly ImageLayerDataCache<SnapMapParameters> snapMapCache = new ImageLayerDataCache<SnapMapParameters>(PluginGuidHolder.Guid);
        private readonly AnnotationLayerDataCache<LineScanParameters> lineScanCache = new AnnotationLayerDataCache<LineScanParameters>(PluginGuidHolder.Guid);
        private readonly XpsProjectSettingsHolder settings;

        public ImportTests()
        {
            // The readers as XpsPlugin.Initialize makes and registers them.
            settings = new XpsProjectSettingsHolder(host.Application.Object, host.Configuration.Object);
            host.Reader.RegisterRootReader(new MeasurementPointReader(new XpsDataLayerManager(pointCache), pointCache));
            host.Reader.RegisterRootReader(new SnapMapReader(new SnapMapManager(snapMapCache), snapMapCache));
            host.Reader.RegisterRootReader(new LineScanReader(new LineScanManager(lineScanCache), lineScanCache));
            host.Reader.RegisterRootReader(new PlatterOffsetReader(settings));
            host.Reader.RegisterRootReader(new HolderReader(settings));
        }

        private ZenvetoDataReaderContext Import(string xml)
        {
            var document = new XmlDocument();
            // The prefix is declared on the root so the xps: elements in the fragments parse.
            document.LoadXml("<Export xmlns:xps=\"http://www.thermofisher.com/schemas/xps\">" + xml + "</Export>");
            var context = new ZenvetoDataReaderContext(null, host.SourceFolder);
            // Each of these four Guids maps to itself; the holder and fiducial Guids are left out,
            // and the last test gives a fiducial an image Guid that is also absent from this
            // table.
            foreach (var guid in new[] { point, snapMap, channel, lineScan })
            {
                context.GuidTranslationTable[guid] = guid;
            }
            host.Reader.ReadNodes(document.DocumentElement, context);
            return context;
        }

        /// <summary>
        /// Paths stored by the readers are relative to the project folder.
        /// </summary>
        private string InProject(string pathInProject) => File.ReadAllText(Path.Combine(host.ProjectFolder, pathInProject));

        [Fact]
        public void ExportedXpsDataIsReadAndItsFilesCopiedIntoTheProject()
        {
            // The layers are added before the import so the readers find them under the Guids
            // named in the fragments.
            var pointLayer = host.AddLayer<IAnnotationLayer>(point);
            var snapMapLayer = host.AddLayer<IImageLayer>(snapMap);
            var lineScanLayer = host.AddLayer<IAnnotationLayer>(lineScan);
            host.WriteSource("images/survey.png", "image");
            host.WriteSource("charts/survey.xml", "<Chart/>");
            host.WriteSource("peaks.csv", "Name,BE\nC1s,284.8");
            host.WriteSource("charts/profile.xml", "<Chart/>");
            // The DATA element names this folder, which is copied whole; only raw.vms is checked
            // afterwards.
            host.WriteSource("DATA/raw.vms", "raw");

            Import($@"<xps:MeasurementPoint><Guid>{point}</Guid><Technique>XPS</Technique>
                <Spectrum><Name>Survey</Name><ImagePath>images/survey.png</ImagePath><ChartPath>charts/survey.xml</ChartPath></Spectrum>
                <Peaks>peaks.csv</Peaks><DATA>DATA</DATA></xps:MeasurementPoint>
              <xps:MeasurementSnapMap><Guid>{snapMap}</Guid><Technique>SnapMap</Technique><SnapMap><Channel>{channel}</Channel></SnapMap></xps:MeasurementSnapMap>
              <xps:MeasurementLineScan><Guid>{lineScan}</Guid><Profile><Name>C 1s</Name><ChartPath>charts/profile.xml</ChartPath></Profile></xps:MeasurementLineScan>
              <xps:PlatterOffsets><Position><X>0.001</X><Y>0.002</Y><Z>0</Z><R>0</R></Position><PlatterImageGuid>{snapMap}</PlatterImageGuid></xps:PlatterOffsets>
              <xps:Holder><Guid>{holder}</Guid><Fiducial><Guid>{fiducial}</Guid><ImageGuid>{snapMap}</ImageGuid></Fiducial></xps:Holder>");

            Assert.Empty(host.Errors);
            var pointData = pointCache.GetParameters(pointLayer);
            // The import assigns the plug-in's Guid to the layer.
            Assert.Equal(PluginGuidHolder.Guid, pointLayer.PluginGuid);
            Assert.Equal("XPS", pointData.Technique);
            Assert.Equal("Survey", pointData.Spectra.Single().Name);
            Assert.Equal("image", InProject(pointData.Spectra[0].ImagePathInProject));
            Assert.Equal("<Chart/>", InProject(pointData.Spectra[0].ChartPathInProject));
            Assert.Equal("Name,BE\nC1s,284.8", InProject(pointData.PeaksPathInProject));
            Assert.True(File.Exists(Path.Combine(host.ProjectFolder, pointData.DataPathInProject, "raw.vms")));

            var snapMapData = snapMapCache.GetParameters(snapMapLayer);
            Assert.Equal(channel, snapMapData.Images.Single().ImageChannelGuid);
            // Importing a snap map sets PaintOverChildren on its layer.
            Assert.True(snapMapLayer.PaintOverChildren);
            Assert.Equal("<Chart/>", InProject(lineScanCache.GetParameters(lineScanLayer).Profiles.Single().ChartPathInProject));

            // The platter X of 0.001 in the XML is read as metres, which is 1000 µm.
            Assert.Equal(1000, settings.ProjectSettings.PlatterOffset.X.Value.Micrometers, 6);
            Assert.Equal(snapMap, settings.ProjectSettings.PlatterImageGuid);
            Assert.Equal(snapMap, settings.ProjectSettings.Holder.Fiducials.Single().ImageGuid);
            host.Project.Verify(p => p.SetHolder(holder));
        }

        [Fact]
        public void ASpectrumWithAMissingFileIsLeftOutAndTheRestOfThePointIsImported()
        {
            var pointLayer = host.AddLayer<IAnnotationLayer>(point);
            host.WriteSource("images/survey.png", "image");
            // The chart file named by the spectrum is never written.
            host.WriteSource("peaks.csv", "Name,BE");

            Import($@"<xps:MeasurementPoint><Guid>{point}</Guid>
                <Spectrum><Name>Survey</Name><ImagePath>images/survey.png</ImagePath><ChartPath>charts/missing.xml</ChartPath></Spectrum>
                <Peaks>peaks.csv</Peaks></xps:MeasurementPoint>");

            var pointData = pointCache.GetParameters(pointLayer);
            // The whole spectrum is dropped even though its image exists, while the peak table
            // still comes through.
            Assert.Empty(pointData.Spectra);
            Assert.Equal("Name,BE", InProject(pointData.PeaksPathInProject));
            Assert.Contains(host.Errors, e => e.StartsWith("Failed to import spectrum Survey"));
        }

        [Fact]
        public void AFileOutsideTheExportFolderIsNotCopied()
        {
            var pointLayer = host.AddLayer<IAnnotationLayer>(point);
            host.WriteSource("peaks.csv", "Name,BE");

            // The path leaves the source folder for a sibling whose name only begins with the
            // source folder's name, so a comparison by string prefix alone would not catch it.
            Import($@"<xps:MeasurementPoint><Guid>{point}</Guid><Peaks>../{Path.GetFileName(host.SourceFolder)}x/peaks.csv</Peaks></xps:MeasurementPoint>");

            Assert.Null(pointCache.GetParameters(pointLayer).PeaksPathInProject);
            Assert.Contains(host.Errors, e => e.StartsWith("Failed to import peak table") && e.Contains("outside of the project directory"));
        }

        [Fact]
        public void AHolderWhoseFiducialImageWasNotImportedIsRefused()
        {
            Import($@"<xps:Holder><Guid>{holder}</Guid><Fiducial><Guid>{fiducial}</Guid><ImageGuid>{Guid.NewGuid()}</ImageGuid></Fiducial></xps:Holder>");

            // A refused holder leaves the settings' holder null and the project's holder unset.
            Assert.Null(settings.ProjectSettings.Holder);
            host.Project.Verify(p => p.SetHolder(It.IsAny<Guid>()), Times.Never);
            Assert.Contains(host.Errors, e => e.StartsWith("Failed to import holder " + holder));
        }
    }
}
