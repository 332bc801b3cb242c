/*
 * Checks MineralogyTileSetValidation against the licence flag and the scan aspect-ratio setting;
 * the Validation helper builds each one around a single tile set. xUnit makes a new class instance
 * per test, so the parameters object and settings mock are shared only between the Validation
 * calls of one test. Changing either between calls is how a test varies the case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.SemInterop;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;
using Maps.Mineralogy.Plugin.Services;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Moq;
using Xunit;

namespace Mineralogy.Tests
{
    /// <summary>What the SEM plug-in asks of a tile set before acquiring it with EDS.</summary>
    public class ValidationTests
    {
        /// <summary>
        /// The layer data of every validation built in a test receives this same object, so the
        /// first test turns EDS off here to change the result of the next validation it builds.
        /// </summary>
        private readonly MineralogyTileSetParameters parameters = new MineralogyTileSetParameters { PerformEDSAcquisition = true };
        private readonly Mock<IMineralogyPluginSettingsService> settings = new Mock<IMineralogyPluginSettingsService>();

        private MineralogyTileSetValidation Validation(bool licensed)
        {
            var tileSet = TestKit.SemTileSet(Guid.NewGuid());
            var layers = new Mock<ILayersManagerService>();
            // FindLayer answers the same tile set for any Guid, so the Guid a test passes to
            // CanAcquire or FilterScanResolutionsIfNeeded need not match the tile set's own.
            layers.Setup(l => l.FindLayer(It.IsAny<Guid>())).Returns(tileSet.Object);
            var layerData = TestKit.LayerData(tileSet.Object, parameters, layers.Object);
            var export = new Mock<IMineralogyTileSetExportService>();
            // The export location always reads as valid, which leaves the licence and the
            // parameters as the only inputs the tests vary.
            export.Setup(e => e.CurrentExportLocationIsValid()).Returns(true);
            return new MineralogyTileSetValidation(licensed, new Mock<ISelectionService>().Object, layerData, layers.Object,
                new MineralogyTileSetParameterValidation(), new MineralogyMiningTagValidation(), export.Object, settings.Object, new Mock<IStandardsService>().Object);
        }

        [Fact]
        public void WithoutTheLicenceAnEdsTileSetIsRefused()
        {
            Assert.False(Validation(false).CanAcquire(Guid.NewGuid(), out var reason));
            Assert.Equal("Mineralogy EDS acquisition is not licensed.", reason);
            parameters.PerformEDSAcquisition = false;
            Assert.True(Validation(false).CanAcquire(Guid.NewGuid(), out _));
        }

        [Fact]
        public void TheBrukerAspectRatioLeavesOnlyMatchingScanResolutions()
        {
            // The last size reduces to 256/221, exactly like 512x442, yet it is expected to be
            // dropped, so the width-to-height ratio alone does not decide what is kept.
            var resolutions = new List<Size> { new Size(512, 442), new Size(768, 512), new Size(1024, 884), new Size(6144, 5304) };

            settings.SetupGet(s => s.Settings.BrukerScanAspectRatio).Returns(BrukerScanAspectRatio.EightBySeven);
            // Each call gets its own copy of the list, so the second filter starts from all four
            // sizes. EightBySeven keeps the two 256/221 sizes (about 1.158); ThreeByTwo keeps only
            // 768x512 (exactly 1.5).
            Assert.Equal(new[] { new Size(512, 442), new Size(1024, 884) }, Validation(true).FilterScanResolutionsIfNeeded(Guid.NewGuid(), new List<Size>(resolutions)));
            settings.SetupGet(s => s.Settings.BrukerScanAspectRatio).Returns(BrukerScanAspectRatio.ThreeByTwo);
            Assert.Equal(new[] { new Size(768, 512) }, Validation(true).FilterScanResolutionsIfNeeded(Guid.NewGuid(), new List<Size>(resolutions)));
        }
    }
}
