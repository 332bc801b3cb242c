/*
 * Exercises TileAnalysis on tile folders written with chosen counts. It covers gross-count maps
 * and their binning, and quantification in atomic and weight percent. It also covers recovery
 * after the data file was briefly away, and the refusals for a folder without data and for
 * AnalysisService. WriteTile writes one count per (X, Y, Z) triple into a fresh temporary folder.
 * Each test then opens TileAnalysis at 512 × 442 and reads the maps in Analyze's result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraroTecEdsEngine;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis;
using ChemiSemSal.EdsAnalysis.Interface;
using Xunit;

namespace ChemiSem.Tests
{
    /// <summary>
    /// Quantification and gross counts of a tile through ChemiSemSal (TileAnalysis with its QuantAnalyzer and
    /// GrossCountAnalyzer) on the EDS engine stand-in.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>
        /// Used both as the elements' atomic numbers and as the Z byte of each written count.
        /// </summary>
        private const int Fe = 26, Si = 14;

        private static string WriteTile(params (ushort X, ushort Y, byte Z)[] counts)
        {
            // ComClasses.Creator is static, and every test here sets it before making any
            // TileAnalysis.
            ComClasses.Creator = EdsEngine.Create;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chemisem-tile-" + Guid.NewGuid())).FullName;
            // Each (X, Y, Z) triple is one count, so repeated triples add up in a pixel.
            Rig.WriteEdsData(folder, counts);
            return folder;
        }

        /// <summary>
        /// Fe is red and Si green. Skip(1) below leaves Si alone.
        /// </summary>
        private static readonly ElementDefinition[] Elements = { new ElementDefinition(Fe, new Color(255, 0, 0)), new ElementDefinition(Si, new Color(0, 255, 0)) };

        [Fact]
        public void QuantAndGrossCountMapsOfATileComeFromItsCounts()
        {
            // Fe has 3 counts at (0, 0); Si has 1 at (0, 0) and 2 at (10, 10); 6 in all.
            string folder = WriteTile((0, 0, Fe), (0, 0, Fe), (0, 0, Fe), (0, 0, Si), (10, 10, Si), (10, 10, Si));
            using (var tile = new TileAnalysis(folder, new Resolution(512, 442)))
            {
                var result = tile.Analyze(new AnalysisParameters(Elements,
                    QuantAnalysisParameters.CreateForRegularSegmentation(QuantMapsType.AtomicPercentage),
                    new GrossCountAnalysisParameters(1))).Result;

                Assert.Equal(6UL, tile.TotalCounts);
                var counts = result.GrossCount.Maps.ToDictionary(m => m.AtomicNumber);
                // The gross intensities 3 and 2 match the largest count in one pixel: Fe 3 at (0,
                // 0) and Si 2 at (10, 10), not Si's total of 3.
                Assert.Equal(3u, counts[Fe].Intensity);
                Assert.Equal(2u, counts[Si].Intensity);
                Assert.Equal(new Resolution(512, 442), counts[Fe].Image.Resolution);
                var quant = result.Quant.Maps.ToDictionary(m => m.AtomicNumber);
                // Atomic percent at (0, 0) is Fe 3 / 4 = 75 and Si 25, and at (10, 10) Si is 100.
                // The checked intensities are each element's highest value.
                Assert.Equal(75, quant[Fe].Intensity, 6);
                Assert.Equal(100, quant[Si].Intensity, 6);
                // The first pixel holds Fe's highest value and shows its red at 255, third in the
                // byte order.
                Assert.Equal(new byte[] { 0, 0, 255 }, quant[Fe].Image.Data.Take(3));
            }
        }

        [Fact]
        public void GrossCountBinningSumsNeighbouringPixelsIntoASmallerMap()
        {
            // With binning 2, (0, 0) and (1, 1) share one cell and (3, 3) falls in the next. The
            // highest cell holds 2, and the map is 512 / 2 by 442 / 2.
            string folder = WriteTile((0, 0, Si), (1, 1, Si), (3, 3, Si));
            using (var tile = new TileAnalysis(folder, new Resolution(512, 442)))
            {
                var map = tile.Analyze(new AnalysisParameters(Elements.Skip(1), null, new GrossCountAnalysisParameters(2))).Result.GrossCount.Maps.Single();

                Assert.Equal(new Resolution(256, 221), map.Image.Resolution);
                Assert.Equal(2u, map.Intensity);
            }
        }

        [Fact]
        public void AGrossCountAnalysisThatFailedWhileTheDataFileWasAwayWorksOnceItIsBack()
        {
            string folder = WriteTile((0, 0, Si), (1, 1, Si));
            // Built with a backslash, the Windows separator. The asserts below show stream.ced is
            // the data file the analysis reads.
            string data = folder + "\\" + "stream.ced";
            using (var tile = new TileAnalysis(folder, new Resolution(512, 442)))
            {
                tile.Analyze(new AnalysisParameters(Elements.Skip(1), null, new GrossCountAnalysisParameters(1))).Wait();
                File.Move(data, data + ".away");
                // The same TileAnalysis must fail while the file is away and succeed at the same
                // binning once it is back, so the failure does not stick.
                Assert.ThrowsAny<Exception>(() => tile.Analyze(new AnalysisParameters(Elements.Skip(1), null, new GrossCountAnalysisParameters(2))).Wait());
                File.Move(data + ".away", data);

                var map = tile.Analyze(new AnalysisParameters(Elements.Skip(1), null, new GrossCountAnalysisParameters(2))).Result.GrossCount.Maps.Single();

                Assert.Equal(new Resolution(256, 221), map.Image.Resolution);
                Assert.Equal(2u, map.Intensity);
            }
        }

        [Fact]
        public void WeightPercentWeighsCountsByAtomicNumber()
        {
            string folder = WriteTile((0, 0, Fe), (0, 0, Si));
            using (var tile = new TileAnalysis(folder, new Resolution(512, 442)))
            {
                var quant = tile.Analyze(new AnalysisParameters(Elements, QuantAnalysisParameters.CreateForRegularSegmentation(QuantMapsType.WeightPercentage), null))
                    .Result.Quant.Maps.ToDictionary(m => m.AtomicNumber);

                // One Fe and one Si count in one pixel: 100 × 26 / (26 + 14) = 65 % Fe.
                Assert.Equal(100.0 * Fe / (Fe + Si), quant[Fe].Intensity, 6);
            }
        }

        [Fact]
        public void ATileWithoutItsDataFileIsRefused()
        {
            ComClasses.Creator = EdsEngine.Create;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chemisem-tile-" + Guid.NewGuid())).FullName;

            // The constructor refuses a folder with no data file.
            Assert.Throws<InvalidOperationException>(() => new TileAnalysis(folder, new Resolution(512, 442)));
        }

        [Fact]
        public void TheAnalysisServiceStaysBehindTheEngineLicence()
        {
            ComClasses.Creator = EdsEngine.Create;

            // With EdsEngine.Create as the creator, the AnalysisService constructor is refused
            // with UnauthorizedAccessException.
            Assert.Throws<UnauthorizedAccessException>(() => new AnalysisService());
        }
    }
}
