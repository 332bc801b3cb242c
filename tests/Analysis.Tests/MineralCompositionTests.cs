/*
 * Checks that 45 % albite, 15 % anorthite and 40 % quartz, flattened against the MineralFixture
 * database, give two solid-solution results: plagioclase at 0.6, placed at 75 on its axis and
 * keyed by the sodic range, and quartz at 0.4.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Xunit;

namespace Analysis.Tests
{
    public class MineralCompositionTests
    {
        [Fact]
        public void SolidSolutionCompositionFallsInTheRangeOfItsPosition()
        {
            var minerals = new MineralFixture();
            var engine = new CompositionalFlattenEngine(minerals.Database);
            var composition = new Dictionary<MineralVariationId, double>
            {
                { minerals.Albite, 0.45 }, { minerals.Anorthite, 0.15 }, { minerals.Quartz, 0.4 },
            };

            Assert.True(engine.ComputeSolidSolutionComposition(composition, out var result, false));

            // Albite and anorthite merge into one plagioclase entry, so the three inputs give two
            // results.
            Assert.Equal(2, result.Count);
            // The plagioclase result is looked up by the Sodic range's id, so the lookup throws if
            // the position lands in any other range.
            var plagioclase = result[minerals.Sodic.GetTypeSafeId];
            Assert.Equal(0.6, plagioclase.Concentration, 6);
            // Albite's share of the plagioclase is 0.45 / 0.6 = 0.75, which is x = 75 on the
            // fixture's 0 to 100 axis, inside Sodic's span of 50 to 100.
            Assert.Equal(75, plagioclase.Position.X, 3);
            Assert.Equal(0.4, result[minerals.QuartzRange.GetTypeSafeId].Concentration, 6);
        }
    }
}
