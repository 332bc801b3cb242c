/*
 * Calls AutoTemBridgeService directly over a CryoHost of mocks, and separately checks how
 * ViewerInteractionHandler handles cancellation. The constructor builds the service from the
 * host's mocks and adds one lamella layer with a stage position in group Grid 2. It then raises
 * the project changed and post-changed events. TileWithImages makes the viewer's pick return one
 * tile layer whose tiles each have their own image stream and acquisition time. The tests read the
 * project, the site and its newest image, and they expect faults for an unknown site and for a
 * site with no tile.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.AutoTemBridge.Service;
using Plugin.Cryo.Manager;
using Rendario.Common.Metadata;
using Xunit;

namespace Cryo.Tests
{
    /// <summary>
    /// Mono cannot be relied on to host the net.pipe duplex service, so the service class that
    /// CryoPlugin hosts is called directly, as the bridge's clients call it.
    /// </summary>
    public class BridgeTests
    {
        /// <summary>
        /// xUnit creates a new test class instance for every test, so each test gets a fresh host
        /// and no mock setups carry over between tests.
        /// </summary>
        private readonly CryoHost host = new CryoHost();
        private readonly AutoTemBridgeService bridge;
        private readonly IAnnotationLayer site;

        public BridgeTests()
        {
            bridge = new AutoTemBridgeService(host.Sem, host.Of<IProjectManagerService>().Object, host.Of<ILayersManagerService>().Object, host.Of<IImageDataService>().Object,
                host.Of<IViewerService>().Object, host.Of<IConfigurationProvider>().Object, host.LayerManager, host.ProjectSettings, host.Of<IMetadataService>().Object);
            site = host.AddLayer("Lamella 1", default(Rendario.Applications.Perseus.Base.Types.Position), host.Group("Grid 2"));
            // Sets the stage position to 1e-3 by 2e-3; the first test reads X back as 1e-3.
            Mock.Get(site).SetupGet(l => l.StagePosition).Returns(new PositionValue(new LengthValue(1e-3), new LengthValue(2e-3)));
            host.LayerManager.AddLayer(site, LayerType.Lamella);
            // Raised only after the layer has been added to the layer manager, with Changed before
            // PostChanged.
            host.Of<IProjectManagerService>().Raise(p => p.CurrentProjectChanged += null, new ProjectEventArgs(host.Project.Object));
            host.Of<IProjectManagerService>().Raise(p => p.CurrentProjectPostChanged += null, new ProjectEventArgs(host.Project.Object));
        }

        /// <summary>
        /// Each acquired[i] becomes tile i at an x of 0.1·i, and a null entry gives a tile with no
        /// acquisition time. Each tile gets a distinct one-byte MemoryStream, and the metadata mock
        /// is keyed on that exact stream instance, so every tile returns its own metadata.
        /// </summary>
        private ITileLayer TileWithImages(params DateTime?[] acquired)
        {
            var tiles = new Mock<ITileLayer>();
            tiles.SetupGet(t => t.Guid).Returns(Guid.NewGuid());
            var picked = new ViewerPickLayer(tiles.Object, 0, 0);
            var results = new ViewerPickResults();
            results.Layers.Add(picked);
            for (int i = 0; i < acquired.Length; i++)
            {
                picked.Tiles.Add(new ViewerPickTile(i, 0, 0.1 * i, 0.2));
                var stream = new MemoryStream(new byte[] { (byte)i });
                host.Of<IImageDataService>().Setup(d => d.GetTileImageStream(tiles.Object.Guid, i, 0, 0, 0, 0)).Returns(stream);
                var metadata = new MetadataQuantified { Acquisition = new AcquisitionMetadata { AcquisitionDatetime = acquired[i] } };
                host.Of<IMetadataService>().Setup(m => m.GetImageMetadata<MetadataQuantified>(stream)).Returns(metadata);
            }
            // Pick ignores the position it is given and returns these results for any position.
            host.Of<IViewerService>().Setup(v => v.GetViewerPos(site)).Returns(new ViewerPosition(0, 0));
            host.Of<IViewerService>().Setup(v => v.Pick(It.IsAny<ViewerPosition>())).Returns(results);
            return tiles.Object;
        }

        [Fact]
        public void TheProjectItsSitesAndTheNewestSiteImageAreServed()
        {
            // Tile 0 has no time, tile 1 is the newest and tile 2 is older. The served image must
            // therefore be tile 1, whose x of 0.1 and timestamp are checked below.
            TileWithImages(null, new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 9, 0, 0));

            var project = bridge.GetProject();
            var definition = bridge.GetSite(site.Guid);
            // The status is read back through a second GetSite call below, which shows that
            // SetSiteStatus stored it.
            bridge.SetSiteStatus(site.Guid, ELamellaStatus.Milling);
            var image = bridge.GetSiteImageData(site.Guid);

            Assert.Equal("Grid project", project.Name);
            Assert.Equal(site.Guid, project.Sites.Single().Guid);
            Assert.Equal("Grid 2", definition.SampleId);
            Assert.Equal(1e-3, definition.StagePosition.X.Value, 12);
            Assert.Equal(ELamellaStatus.Milling, bridge.GetSite(site.Guid).Status);
            Assert.Equal(0.1, image.NormalizedXPos, 9);
            Assert.Contains("2024-01-01T10:00:00", image.Metadata);
        }

        [Fact]
        public void AnUnknownSiteIsReportedAsAFault()
        {
            var unknown = Guid.NewGuid();

            // An unknown site gives null from GetSite but a typed fault from the other two calls.
            // The SiteNotFoundFault detail carries back the requested guid.
            Assert.Null(bridge.GetSite(unknown));
            Assert.Equal(unknown, Assert.Throws<FaultException<SiteNotFoundFault>>(() => bridge.SetSiteStatus(unknown, ELamellaStatus.Failed)).Detail.SiteGuid);
            Assert.Throws<FaultException<SiteImageNotFoundFault>>(() => bridge.GetSiteImageData(unknown));
        }

        [Fact]
        public void ASiteWithoutAnyReadableTileHasNoImage()
        {
            // The pick returns no layers, so there is no tile to read and the image call must
            // fault.
            host.Of<IViewerService>().Setup(v => v.GetViewerPos(site)).Returns(new ViewerPosition(0, 0));
            host.Of<IViewerService>().Setup(v => v.Pick(It.IsAny<ViewerPosition>())).Returns(new ViewerPickResults());

            Assert.Throws<FaultException<SiteImageNotFoundFault>>(() => bridge.GetSiteImageData(site.Guid));
        }
    }

    /// <summary>
    /// The host's viewer answers a plug-in's viewer interaction through ViewerInteractionHandler;
    /// here it cancels a stage point selection while the request is still being raised.
    /// </summary>
    public class ViewerInteractionTests
    {
        [Fact]
        public void AStagePointRequestCancelledWhileBeingRaisedCompletesAsCancelled()
        {
            // Declared before it is assigned so that the callback can refer to handler. The
            // callback cancels the action synchronously while CoreRequest is still raising it.
            ViewerInteractionHandler<ViewerStagePositionEventArgs, StagePointGraphic> handler = null;
            handler = new ViewerInteractionHandler<ViewerStagePositionEventArgs, StagePointGraphic>(
                graphic => handler.NotifyCoreActionCancelled(), () => ViewerStagePositionEventArgs.CanceledResults);

            var request = handler.CoreRequest();

            // The bounded wait turns a request that never completes into a failed assertion
            // instead of a hung test.
            Assert.True(request.Wait(TimeSpan.FromSeconds(10)), "the request never completed");
            Assert.True(request.Result.Canceled);
        }
    }
}
