using System.Globalization;
using System.IO;
using System.Threading;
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
            File.WriteAllText(Path.Combine(folder, "metadata.yml"), "spectrum:\n  dead_time: 0.05\n  real_time: 2.0\n");
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(2.5, rig.Statistics.GetStatisticsForTile(rig.Layer.Object, rig.Tile.Object).DetectorDeadTime, 6);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

    }
}
