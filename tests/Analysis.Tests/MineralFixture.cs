/*
 * Builds a small MineralDatabase for the analysis tests. Three Mineral instances link two
 * structures: their Guids are the vertices of the range definitions, and their Ids go into the
 * database entries that carry each mineral's density and element percentages. Plagioclase has two
 * end members and three ranges, two segments that meet at x = 50 and one range built without
 * points, while quartz and the background each get one range built the same way. Every range is
 * enabled, and the ranges and variation ids are exposed so that a test can key its composition and
 * look up results with them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Utils.Common.Geometry;
using Welteren.Utils.Common.QSUtils;

namespace Analysis.Tests
{
    /// <summary>
    /// A small mineral database: plagioclase between albite and anorthite, split into a sodic and
    /// a calcic range at 50 %, quartz on its own, and a background range.
    /// </summary>
    internal sealed class MineralFixture
    {
        public MineralDatabase Database { get; }
        /// <summary>
        /// The database variations are built with these same id objects, so a composition keyed by
        /// these properties refers to those variations.
        /// </summary>
        public MineralVariationId Albite { get; } = new MineralVariationIdStandard("Albite");
        public MineralVariationId Anorthite { get; } = new MineralVariationIdStandard("Anorthite");
        public MineralVariationId Quartz { get; } = new MineralVariationIdStandard("Quartz");
        public CompositionalRange Sodic { get; }
        public CompositionalRange Calcic { get; }
        public CompositionalRange QuartzRange { get; }
        public CompositionalRange Background { get; }

        public MineralFixture()
        {
            // Each Mineral instance is used twice, its Guid as a range vertex and its Id in its
            // database entry, so both must come from the same object.
            var category = new Category();
            var albite = new Mineral();
            var anorthite = new Mineral();
            var quartz = new Mineral();
            var plagioclase = new SolidSolution("Plagioclase", category);
            plagioclase.ListEndMembers.Add(albite);
            plagioclase.ListEndMembers.Add(anorthite);
            var quartzSeries = new SolidSolution("Quartz", category);
            quartzSeries.ListEndMembers.Add(quartz);
            var backgroundSeries = new SolidSolution("Background", category);

            // The vertex list holds the albite and anorthite Guids in that order, and the
            // plagioclase range positions below are given on the axis between them.
            var plagioclaseRanges = new SolidSolutionCompositionalRangeDefinition(plagioclase) { MineralVerticesForTesting = new List<Guid> { albite.Guid, anorthite.Guid } };
#pragma warning disable 618
            // Two vertices: x runs from 0 (all anorthite) to 100 (all albite).
            Calcic = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "Calcic", Color.Green, new List<PointSingle> { new PointSingle(0, 0), new PointSingle(50, 0) }, plagioclaseRanges);
            // Sodic spans x from 50 to 100, so plagioclase that is more than half albite, such as
            // 0.45 of 0.6 giving x = 75, lies in it.
            Sodic = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "Sodic", Color.Blue, new List<PointSingle> { new PointSingle(50, 0), new PointSingle(100, 0) }, plagioclaseRanges);
#pragma warning restore 618
            // This overload takes a flag instead of a point list; the single ranges of quartz and
            // the background are made the same way.
            var allPlagioclase = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "All", Color.Cyan, true, plagioclaseRanges);
            plagioclaseRanges.CompositionalRanges.AddRange(new[] { Calcic, Sodic, allPlagioclase });

            // Quartz has one end member and the background has none, so neither gets vertices.
            var quartzRanges = new SolidSolutionCompositionalRangeDefinition(quartzSeries) { MineralVerticesForTesting = new List<Guid>() };
            QuartzRange = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "All", Color.Gray, true, quartzRanges);
            quartzRanges.CompositionalRanges.Add(QuartzRange);

            var backgroundRanges = new SolidSolutionCompositionalRangeDefinition(backgroundSeries) { MineralVerticesForTesting = new List<Guid>() };
            Background = CompositionalRange.CreateRangeForTests(Guid.NewGuid(), "All", Color.Black, true, backgroundRanges);
            backgroundRanges.CompositionalRanges.Add(Background);
            // Enabled is set on every range here, including the pointless All ranges and the
            // background.
            foreach (var range in new[] { Calcic, Sodic, allPlagioclase, QuartzRange, Background })
            {
                range.Enabled = true;
            }

            // Each assay adds up to 100 %: albite 8.8 + 10.3 + 32.1 + 48.8 = 100.0, anorthite 14.4
            // + 19.4 + 20.2 + 46.0 = 100.0, quartz 46.7 + 53.3 = 100.0.
            var variations = new List<MineralDatabaseVariation>
            {
                Variation(Albite, albite.Id, "Albite", 2.62, ("Na", 8.8), ("Al", 10.3), ("Si", 32.1), ("O", 48.8)),
                Variation(Anorthite, anorthite.Id, "Anorthite", 2.73, ("Ca", 14.4), ("Al", 19.4), ("Si", 20.2), ("O", 46.0)),
                Variation(Quartz, quartz.Id, "Quartz", 2.65, ("Si", 46.7), ("O", 53.3)),
            };

            // Only plagioclase and quartz are listed as solid solutions and range definitions; the
            // background definition goes in through its own argument, after the unclassified
            // mineral id.
            Database = new MineralDatabase(new List<ISolidSolution> { plagioclase, quartzSeries },
                new List<SolidSolutionCompositionalRangeDefinition> { plagioclaseRanges, quartzRanges },
                variations, new Dictionary<string, double>(), Color.Orange, 1.0, MineralId.Unclassified,
                backgroundRanges, RecipeId.EmptyRecipeId,
                new List<CompositionalRangeAssay> { new CompositionalRangeAssay(QuartzRange, Guid.Empty, 14, 46.7), new CompositionalRangeAssay(Sodic, Guid.Empty, 14, 30.0), new CompositionalRangeAssay(Sodic, Guid.Empty, 11, 7.0) },
                new List<SumSpectrumMetadata>());
        }

        /// <summary>
        /// Each symbol is looked up in QSPeriodicTable to key the assay dictionary, so two symbols
        /// that give the same element make ToDictionary throw.
        /// </summary>
        private static MineralDatabaseVariation Variation(MineralVariationId id, MineralId mineral, string name, double density, params (string Symbol, double Percent)[] assay)
        {
            // The one name fills all three name slots, every colour is white, and the density
            // becomes the Density custom property.
            var entry = new MineralDatabaseEntry(mineral, 1, "Silicates", name, name, name, Color.White, Color.White, Color.White, Color.White,
                new Dictionary<string, CustomMineralProperty> { { "Density", new DensityMineralProperty(density) } },
                assay.ToDictionary(a => QSPeriodicTable.GetElement(a.Symbol), a => a.Percent), null, false, false);
            return new MineralDatabaseVariation(id, name, entry);
        }
    }
}
