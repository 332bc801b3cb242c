/*
 * Checks two statistics paths on a rig: reading a tile's detector dead time from its YAML metadata
 * under a locale that writes decimals with a comma, and making the disc-space estimate equal the
 * raw EDS estimate.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Estimations;
using Maps.Plugin.ChemiSem.Manager.SemAPI_injectables;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Moq;
using Xunit;

namespace ChemiSem.Tests
{
    public class StatisticsTests
    {
        [Fact]
        public void TheDetectorDeadTimeOfATileReadsAlikeUnderADecimalCommaLocale()
        {
            var rig = new Rig();
            string folder = rig.Storage.CreateTileEdsDataFolder(rig.Layer.Object, rig.Tile.Object);
            // 0.05 over 2.0 is 0.025, which as a percentage gives the 2.5 asserted below.
            File.WriteAllText(Path.Combine(folder, "metadata.yml"), "spectrum:\n  dead_time: 0.05\n  real_time: 2.0\n");
            var culture = Thread.CurrentThread.CurrentCulture;
            // In German, the comma is the decimal separator. Numbers parsed with the current
            // culture would not read these dots as decimal points.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(2.5, rig.Statistics.GetStatisticsForTile(rig.Layer.Object, rig.Tile.Object).DetectorDeadTime, 6);
            }
            finally
            {
                // The culture is restored in finally so that later tests on this thread run under
                // the culture they started with.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheSemsDiscSpaceEstimationTakesAnEdsEstimateBeforeAnythingListensToIt()
        {
            var rig = new Rig();
            // The same estimator object is given to the disc-space estimation and called directly
            // below, so both figures come from one source.
            var spaceEstimator = new EdsSpaceEstimateProvider(rig.Statistics, new EdsSpaceEstimateCalculator(new EdsPyramidEstimator(rig.LayersManager.Object, rig.Cache), 400000));
            var estimation = new ChemiSemDiscSpaceEstimation(spaceEstimator, rig.ParametersProvider, Mock.Of<IJobDirector>());

            long raw = spaceEstimator.EstimateSpaceForRawEdsData(rig.Layer.Object, rig.Parameters);

            Assert.True(raw > 0);
            // For this layer, the estimation's total is exactly the raw EDS estimate.
            Assert.Equal(raw, estimation.GetSpaceEstimation(rig.Layer.Object).Total);
        }
    }
}
