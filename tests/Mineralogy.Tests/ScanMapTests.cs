/*
 * Plans scan maps over one simulated 128-by-128 BSE image and compares the X-ray points of the
 * grid and centroid strategies. The constructor sets up a one-tile SEM tile set with EDS
 * acquisition, 4 µm X-ray spacing and 5 ms dwell, and writes the simulator's image to a temporary
 * TIFF. Each test sets the strategy on the shared parameters, builds scan maps through
 * ScanMapFactory from that image with a pixel size argument of 1.0, starts them and waits before
 * reading particles and X-ray locations.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Maps.Common.OpenCV;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Mineralogy.Plugin.Simulation;
using Maps.Plugins.Interfaces;
using Moq;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>Scan maps planned from the particles found in the simulated BSE image (five particles).</summary>
    public class ScanMapTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own tile set,
        /// parameters and image file.
        /// </summary>
        private readonly Mock<ITileLayer> tileSet = TestKit.SemTileSet(Guid.NewGuid());
        private readonly MineralogyTileSetParameters parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
        private readonly string image = Path.Combine(TestKit.NewFolder("bse"), "tile.tif");

        public ScanMapTests()
        {
            tileSet.SetupGet(t => t.Columns).Returns(1);
            tileSet.SetupGet(t => t.Rows).Returns(1);
            parameters.AcquisitionParameters.XRaySpacingInUm = 4;
            parameters.AcquisitionParameters.EDSDwellInMs = 5;
            new BSEImageSimulator(new OpenCV()).SaveSimulatorImage(new Size(128, 128), image);
        }

        [Fact]
        public void AGridPutsXRayPointsOverEveryParticleAtTheSpacing()
        {
            parameters.ProcessingParameters.ScanningStrategy = ScanningStrategy.Grid;

            // Single requires exactly one scan map for the one-tile set.
            var scanMap = CreateScanMaps().Single();
            Run(scanMap);
            var points = scanMap.GetXRayLocations(10000);

            Assert.Null(scanMap.Error);
            Assert.Equal(5, scanMap.Particles.Count);
            // More points than particles means at least one particle got several grid points.
            Assert.True(points.Count > scanMap.Particles.Count);
            // 1 um pixels, 4 um spacing: neighbouring points of one particle are 4 pixels apart.
            Assert.Contains(points, p => points.Any(q => q.XRayCoordinate.Y == p.XRayCoordinate.Y && q.XRayCoordinate.X - p.XRayCoordinate.X == 4));
        }

        [Fact]
        public void CentroidsPutFewerPointsThanTheGrid()
        {
            parameters.ProcessingParameters.ScanningStrategy = ScanningStrategy.Grid;
            var grid = CreateScanMaps().Single();
            Run(grid);
            // The strategy is changed only after the grid map has run; CreateScanMaps builds a new
            // layer-data service from the parameters on every call, so the second map is planned
            // with Centroid.
            parameters.ProcessingParameters.ScanningStrategy = ScanningStrategy.Centroid;

            var centroid = CreateScanMaps().Single();
            Run(centroid);

            Assert.Null(centroid.Error);
            var centroidPoints = centroid.GetXRayLocations(10000);
            Assert.NotEmpty(centroidPoints);
            // Strictly fewer: centroid planning must not reach the grid's point count on the same
            // particles.
            Assert.True(centroidPoints.Count < grid.GetXRayLocations(10000).Count);
        }

        /// <summary>The scan map plans on a worker thread; waits until it has.</summary>
        private static void Run(IScanMap scanMap)
        {
            scanMap.Start(CancellationToken.None);
            // SpinUntil returns false if the map is not complete within 20 seconds, which fails
            // the assertion.
            Assert.True(SpinWait.SpinUntil(() => scanMap.IsComplete, 20000));
        }

        private System.Collections.Generic.List<IScanMap> CreateScanMaps()
        {
            var layerData = TestKit.LayerData(tileSet.Object, parameters);
            // The null arguments are collaborators the factory path does not reach here.
            var segmentation = new SegmentationSettingsFileHandlerService(new ImageProcessing.SampleSegmentation.SampleSegmentationSettingsFileHandler(), null, null, TestKit.NewFolder("seg"));
            return new ScanMapFactory(TestKit.Logging(), layerData, new ParticlesFinder(), new BseCalibrationService(new OpenCV(), new SystemWrapper.IO.FileWrap()), segmentation)
                .Create(tileSet.Object, image, 1.0, CancellationToken.None);
        }
    }
}
