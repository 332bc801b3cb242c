/*
 * Tests the tomography export service and AutoSync against a gRPC data-exchange server running
 * in-process on a local port. The constructor wires a mocked host, a real client, and layer
 * managers that read the lamellae, areas and sites lists on every call, so each test fills those
 * lists and then exports. The AutoSync tests also build an import service from ImportTests
 * helpers. Sent positions are checked through AssertStagePosition, which recomputes the
 * pivot-radius conversion of stage X and Y. Dispose disconnects the client before stopping the
 * server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Maps.Grpc.Clients;
using Maps.Grpc.Common;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.NotificationsService;
using Moq;
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.Manager;
using Rendario.Applications.Common.CalibrationsAccess;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using TomographyGrpcServer;
using Xunit;

namespace Tomography.Tests
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// R in the stage conversion, in the same length unit as the stage coordinates.
        /// </summary>
        private const double PivotRadius = 0.035;
        private readonly TomographyHost host = new TomographyHost();
        private readonly TomographyGrpcServerStandIn server = new TomographyGrpcServerStandIn();
        private readonly MapsGrpcClient client;
        private readonly List<ILayer> lamellae = new List<ILayer>();
        private readonly List<ILayer> areas = new List<ILayer>();
        private readonly List<ILayer> sites = new List<ILayer>();
        private readonly Mock<ICryoLayerManager> cryoLayers = new Mock<ICryoLayerManager>();
        /// <summary>
        /// Reports whether the data-exchange service is installed and running; one test switches
        /// running off.
        /// </summary>
        private readonly Mock<IGrpcServiceManager> grpcService = new Mock<IGrpcServiceManager>();
        private readonly TomographyExportService exportService;

        public ExportTests()
        {
            var serverApiPoint = new ServerApiPoint("127.0.0.1", server.Port);
            client = new MapsGrpcClient(serverApiPoint, new SystemGrpcClient(serverApiPoint, ClientId.TomographyPlugin));
            // The project name prefixes the server collections read back, such as Grid 3.Lamellae.
            host.Of<IProjectManagerService>().SetupGet(p => p.CurrentProject.DisplayName).Returns("Grid 3");
            // The lambda runs on each call and returns a copy, so layers added after construction
            // are seen and callers cannot change the field list.
            cryoLayers.Setup(c => c.GetAllLamellaLayers()).Returns(() => lamellae.ToList());
            var temLayers = new Mock<ITemLayerManager>();
            temLayers.Setup(t => t.GetAllAreaOfInterestLayers()).Returns(() => areas.ToList());
            temLayers.Setup(t => t.GetAllSiteOfInterestLayers()).Returns(() => sites.ToList());
            var cryoSettings = new Mock<ICryoProjectSettingsHolder>();
            // This 20 degree sample tilt enters the milling angle asserted in the lamella test.
            cryoSettings.SetupGet(c => c.SampleTilt).Returns(Angle.FromDegrees(20));
            // Both report true by default; the abort test overrides running, and its later setup
            // replaces this one.
            grpcService.SetupGet(g => g.IsServiceInstalled).Returns(true);
            grpcService.SetupGet(g => g.IsServiceRunning).Returns(true);

            var tem = host.GetService<ITemMicroscopeManager>();
            var converter = new MapsTomographyPositionConverter(tem, host.GetService<INotificationsService>(), new LoggingCalibrations(new CalibrationService()), host.GetService<ITileSetTemplatesService>());
            exportService = new TomographyExportService(host.GetService<IProjectManagerService>(), cryoLayers.Object, cryoSettings.Object, temLayers.Object, client, converter, new TomographyConfiguration(), tem);
        }

        [Fact]
        public void LamellaeAreasAndSitesAreSentToTheDataExchangeServerAtStageCoordinates()
        {
            var lamella = Layer("Lamella 1", 1e-4, 2e-4, 5e-6);
            lamellae.Add(lamella);
            cryoLayers.Setup(c => c.GetParameters(lamella)).Returns(new SiteParameters { LamellaStatus = ELamellaStatus.New, LamellaPosition = new Position(null, null, null, null, Angle.FromDegrees(10), null) });
            var area = Layer("Area 1", -3e-4, 1e-4);
            area.Width = Length.FromMeters(2e-5);
            area.IsEllipse = true;
            areas.Add(area);
            sites.Add(Layer("Site 1", 0, -1e-4));

            exportService.ExportAllLamellaSitesToGrpcServer();
            exportService.ExportAllAreasOfInterestToGrpcServer();
            exportService.ExportAllSitesOfInterestToGrpcServer();

            var sentLamella = Assert.Single(server.LamellaSites("Grid 3.Lamellae"));
            Assert.Equal("Lamella 1", sentLamella.Name);
            Assert.Equal(LamellaStatus.ToDo, sentLamella.LamellaStatus);
            // Z goes through unchanged, while X and Y are converted.
            Assert.Equal(5e-6, sentLamella.StagePositionZ);
            // The lamella's alpha tilt, corrected by 38 degrees and the sample tilt: 10 + 38 - 20.
            Assert.Equal(28 * Math.PI / 180, sentLamella.MillingAngle.Value, 12);
            AssertStagePosition(1e-4, 2e-4, sentLamella.StagePositionX, sentLamella.StagePositionY);
            var sentArea = Assert.Single(server.AreasOfInterest("Grid 3.AreasOfInterest"));
            Assert.Equal(2e-5, sentArea.Width);
            Assert.True(sentArea.IsEllipse);
            // Layer gives every test layer the colour red, which is sent as its ARGB value.
            Assert.Equal(Color.Red.ToArgb(), sentArea.ColorArgb);
            AssertStagePosition(-3e-4, 1e-4, sentArea.StagePositionX, sentArea.StagePositionY);
            var sentSite = Assert.Single(server.SitesOfInterest("Grid 3.SitesOfInterest"));
            // The site's Guid is sent in string form.
            Assert.Equal(sites[0].Guid.ToString(), sentSite.Guid);
            AssertStagePosition(0, -1e-4, sentSite.StagePositionX, sentSite.StagePositionY);
            // The client registers on the server as the tomography plug-in.
            Assert.True(server.IsConnected(ClientId.TomographyPlugin));
        }

        [Fact]
        public void AutoSyncSendsOnlyWhatChanged()
        {
            sites.Add(Layer("Site 1", 0, -1e-4));
            exportService.ExportAllSitesOfInterestToGrpcServer(autoSync: true);
            // An unchanged second auto-sync export sends nothing, so the count stays at 1; a
            // renamed site makes it 2.
            exportService.ExportAllSitesOfInterestToGrpcServer(autoSync: true);
            Assert.Equal(1, server.SendCount);

            sites[0].DisplayName = "Site 1b";
            exportService.ExportAllSitesOfInterestToGrpcServer(autoSync: true);

            Assert.Equal(2, server.SendCount);
            Assert.Equal("Site 1b", server.SitesOfInterest("Grid 3.SitesOfInterest").Single().Name);
        }

        [Fact]
        public void AutoSyncPicksUpAChannelSelectedInTheTomographyApplication()
        {
            ImportTests.AddExposureAndSearchPresets(host);
            var importService = ImportTests.NewImportService(host, client);
            sites.Add(Layer("Site 1", 0, -1e-4));
            using (var autoSync = new AutoSyncService(importService, exportService, grpcService.Object, host.GetService<ITranslationService>()))
            {
                autoSync.AutoSyncEnabled = true;
                // Waits until AutoSync's first export has created the sites collection.
                Assert.True(WaitFor(() => server.SitesOfInterest("Grid 3.SitesOfInterest") != null));

                var position = ImportTests.Position("Pos_7", 1e-4, 2e-4);
                // A TEM low-dose position whose exposure template area is offset 1e-6 in X.
                var grpcPosition = new BatchPosition { Name = position.Name, StagePositionX = 1e-4, StagePositionY = 2e-4, OperatingMode = OperatingMode.Tem, LowDoseEnabled = true,
                    ExposureTemplateAreaParameters = new TemplateAreaParameters { PositionX = 1e-6, PositionY = 0, TemplateAreaType = Maps.Grpc.Common.TemplateAreaType.ExposureArea } };
                // The server reports a channel selected on its side; AutoSync should import it as
                // a group named Channel A holding Pos_7.
                server.SelectChannel("Channel A", "positions-1", new[] { grpcPosition });

                Assert.True(WaitFor(() => host.LayersNow().Any(l => l.DisplayName == "Pos_7")));
                var root = host.LayersNow().OfType<ILayerGroup>().First(l => l.DisplayName == "Channel A");
                Assert.Equal("Pos_7", Assert.Single(root.Layers).DisplayName);
                // Importing the channel leaves AutoSync switched on.
                Assert.True(autoSync.AutoSyncEnabled);
            }
        }

        [Fact]
        public void AutoSyncStopsWhenTheDataExchangeServiceIsNotRunning()
        {
            // Overrides the constructor's running setup; Moq uses the latest matching setup.
            grpcService.SetupGet(g => g.IsServiceRunning).Returns(false);
            string reason = null;
            using (var autoSync = new AutoSyncService(ImportTests.NewImportService(host, client), exportService, grpcService.Object, host.GetService<ITranslationService>()))
            {
                autoSync.AutoSyncAborted += (s, e) => reason = e.Message;
                autoSync.AutoSyncEnabled = true;

                Assert.True(WaitFor(() => reason != null));
                Assert.False(autoSync.AutoSyncEnabled);
                // With the service down, nothing reaches the server.
                Assert.Equal(0, server.SendCount);
            }
        }

        public void Dispose()
        {
            client.Disconnect();
            server.Dispose();
        }

        /// <summary>
        /// Orthogonal to stage: Y' = R asin(y/R), X' = x - R(1 - cos(Y'/R)), with the pivot radius R.
        /// </summary>
        private static void AssertStagePosition(double x, double y, double stageX, double stageY)
        {
            // With R = 0.035, y = 2e-4 gives Y' ≈ 2.000011e-4, and x = 1e-4 gives X' ≈ 1e-4 -
            // 5.71e-7 ≈ 9.943e-5.
            var newY = PivotRadius * Math.Asin(y / PivotRadius);
            Assert.Equal(x - PivotRadius * (1 - Math.Cos(newY / PivotRadius)), stageX, 12);
            Assert.Equal(newY, stageY, 12);
        }

        private IAnnotationLayer Layer(string name, double x, double y, double? z = null)
        {
            // host.Add returns a mock layer, and Mock.Get reaches that mock to add the stage
            // setups.
            var layer = host.Add<IAnnotationLayer>(name);
            // A missing z becomes a null length, which leaves the position without Z.
            var stagePosition = new PositionValue(new LengthValue(x), new LengthValue(y), z.HasValue ? new LengthValue(z.Value) : (LengthValue?)null);
            var mock = Mock.Get(layer);
            mock.SetupGet(l => l.StagePosition).Returns(stagePosition);
            // The position and an identity transform are also set up through the IVisibleLayer
            // interface, since that interface is set up separately from IAnnotationLayer.
            mock.As<IVisibleLayer>().SetupGet(l => l.StagePosition).Returns(stagePosition);
            mock.As<IVisibleLayer>().SetupGet(l => l.AggregatedTransform).Returns(System.Windows.Media.Matrix.Identity);
            layer.Color = Color.Red;
            return layer;
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 150 times at 100 ms, about 15 seconds, and reports the condition's final
            // value.
            for (var i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(100);
            }

            return condition();
        }
    }
}
