/*
 * Checks report calculations over a mineral fixture. Element deportment is computed from bulk
 * weight fractions, and it comes out empty when an entry's range is absent from the mineral
 * database. Particle liberation is checked by area and by perimeter. BulkWeights feeds fixed
 * fractions to DeportmentFactory, while lists of LiberationData carry each grain's area and
 * association lengths into the two liberation services.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PropertyCalculation;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Report;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Report.Calculations;
using Welteren.Utils.Common.QSUtils;
using Xunit;

namespace Analysis.Tests
{
    public class ReportCalculationTests
    {
        /// <summary>
        /// The same dictionary backs both the weight and the percent property, so the given
        /// fractions serve as both.
        /// </summary>
        private sealed class BulkWeights : IBulkMineralResultByWeight
        {
            public BulkWeights(IMineralDatabase database, Dictionary<CompositionalRangeEntry, double> fractions)
            {
                MineralDatabase = database;
                BulkValue = fractions;
                BulkValuePercent = fractions;
            }

            public override IMineralDatabase MineralDatabase { get; }
            public override Dictionary<CompositionalRangeEntry, double> BulkValue { get; protected set; }
            public override Dictionary<CompositionalRangeEntry, double> BulkValuePercent { get; protected set; }
        }

#pragma warning disable 618
        /// <summary>
        /// An empty Grain subclass, so that LiberationData entries can be built.
        /// </summary>
        private sealed class TestGrain : Grain
        {
        }
#pragma warning restore 618

        [Fact]
        public void ElementDeportmentSplitsTheElementOverItsMinerals()
        {
            var minerals = new MineralFixture();
            var ranges = minerals.Database.CompositionalRangesById;
            var quartz = ranges[minerals.QuartzRange.GetTypeSafeId];
            var sodic = ranges[minerals.Sodic.GetTypeSafeId];
            // The entries come from the database's CompositionalRangesById, and the same objects
            // index the deportment result below.
            var bulk = new BulkWeights(minerals.Database, new Dictionary<CompositionalRangeEntry, double> { { quartz, 0.4 }, { sodic, 0.6 } });

            var deportment = new DeportmentFactory().CalculateForElement(bulk, QSPeriodicTable.GetElement("Si"));

            // 0.4 x 46.7 % in quartz against 0.6 x 30 % in the sodic plagioclase.
            Assert.Equal(0.18680 / 0.36680, deportment.Deportment[quartz], 6);
            // In all 0.1868 + 0.18 = 0.3668, so quartz takes about 0.509 of the silicon and the
            // sodic range about 0.491, together 1.
            Assert.Equal(0.18 / 0.36680, deportment.Deportment[sodic], 6);
            Assert.Equal(1, deportment.ElementMass, 6);
            // Na occurs only in the sodic range here, so the sodic entry must occur exactly once
            // among its deportment keys.
            Assert.Single(new DeportmentFactory().CalculateForElement(bulk, QSPeriodicTable.GetElement("Na")).Deportment.Keys, sodic);
        }

        [Fact]
        public void DeportmentWithAMineralMissingFromTheDatabaseIsEmpty()
        {
            var minerals = new MineralFixture();
            var quartz = minerals.Database.CompositionalRangesById[minerals.QuartzRange.GetTypeSafeId];
            // A range with a new Guid, so the database holds no entry for it.
            var mica = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "All", Color.Red, true, new SolidSolutionCompositionalRangeDefinition(new SolidSolution("Mica", new Category())));
            // Its chemistry holds silicon, yet the expected result is empty. One unknown entry
            // empties the whole deportment rather than being left out of it.
            var micaEntry = new CompositionalRangeEntry(mica.GetTypeSafeId, null, null, null, new Dictionary<QSElement, double> { { QSPeriodicTable.GetElement("Si"), 21.0 } }, 2.8, 0);
            var bulk = new BulkWeights(minerals.Database, new Dictionary<CompositionalRangeEntry, double> { { quartz, 0.5 }, { micaEntry, 0.5 } });

            Assert.Empty(new DeportmentFactory().CalculateForElement(bulk, QSPeriodicTable.GetElement("Si")).Deportment);
            // The full deportment is likewise empty for every element.
            Assert.All(new DeportmentFactory().CalculateFullDeportment(bulk), d => Assert.Empty(d.Deportment));
        }

        [Fact]
        public void ParticleLiberationByAreaAndByPerimeter()
        {
            var minerals = new MineralFixture();
            var background = minerals.Background.GetTypeSafeId;
            // Areas are 300, 100 and 100. Quartz and sodic touch background for 30 and 10; calcic
            // touches only sodic.
            var grains = new List<LiberationData>
            {
                new LiberationData(new TestGrain(), minerals.QuartzRange, 300, new List<AssociationData> { new AssociationData(background, 30), new AssociationData(minerals.Sodic.GetTypeSafeId, 12) }),
                new LiberationData(new TestGrain(), minerals.Sodic, 100, new List<AssociationData> { new AssociationData(background, 10) }),
                new LiberationData(new TestGrain(), minerals.Calcic, 100, new List<AssociationData> { new AssociationData(minerals.Sodic.GetTypeSafeId, 5) }),
            };

            var byArea = new LiberationByAreaCalculationService().Calculate(minerals.Database, grains);
            var byPerimeter = new LiberationByPerimeterCalculationService().Calculate(minerals.Database, grains);

            // The expected area values equal shares of the 500 total: quartz 300 / 500 = 0.6,
            // calcic 100 / 500 = 0.2.
            Assert.Equal(0.6, byArea[minerals.QuartzRange.GetTypeSafeId], 6);
            Assert.Equal(0.2, byArea[minerals.Calcic.GetTypeSafeId], 6);
            // The expected perimeter values equal shares of the 40 background contact: 30 / 40 and
            // 10 / 40. Calcic touches no background and gets 0.
            Assert.Equal(0.75, byPerimeter[minerals.QuartzRange.GetTypeSafeId], 6);
            Assert.Equal(0.25, byPerimeter[minerals.Sodic.GetTypeSafeId], 6);
            Assert.Equal(0, byPerimeter[minerals.Calcic.GetTypeSafeId]);
        }
    }
}
