/*
 * Recomputes the Colour of each compositional range of series solid solutions from the colours of
 * its end-member minerals. Up rebuilds MineralEndMemberSummaryView so that colours come from the
 * palette named 'Default'. It then loads the ranges and the end-member colours, computes one
 * colour per range, and writes each colour back as hex text. A range flagged as the entire range
 * takes its first end member's parent colour. Any other range blends end-member colours by inverse
 * distance on a fixed 2-, 3- or 4-corner diagram. Opaque red (255,0,0) stands in where a colour
 * cannot be worked out.
 */
using FluentMigrator;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.ColorHelpers;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using Color = Welteren.Utils.Common.ColorHelpers.Color;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202210081406, TransactionBehavior.None)]
    public class CompositionalRangeColours : Migration
    {
        /// <summary>
        /// The first end member sits at (100,0) and the second at (0,0); position i in each vertex
        /// list pairs with the i-th mineral id parsed from VertexStore.
        /// </summary>
        private static readonly List<Point> TwoEndMemberCoordinates = new List<Point>
            { new Point(100, 0), new Point(0, 0) };

        /// <summary>
        /// The third vertex is (50, 87), the apex of an equilateral triangle on the other two.
        /// </summary>
        private static readonly List<Point> ThreeEndMemberCoordinates = new List<Point>
            { new Point(0, 0), new Point(100, 0), new Point(50, (int)Math.Round((Math.Sqrt(3) / 2) * 100, 0)) };

        /// <summary>
        /// Corners of a 100 by 100 square, one per end member, taken counterclockwise from the
        /// origin.
        /// </summary>
        private static readonly List<Point> FourEndMemberCoordinates = new List<Point>
            { new Point(0, 0), new Point(100, 0), new Point(100, 100), new Point(0, 100) };

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // Must run first, because LoadEndMemberColours reads the rebuilt view. Every step
                // uses the connection and transaction that Execute.WithConnection supplies, so all
                // reads and updates go through one transaction.
                ChangeMineralSummaryView(c, t);
                var allCompositionalRanges = LoadSolidSolutions(c, t);
                var mineralEndMemberColours = LoadEndMemberColours(c, t);
                var newCompositionalRangeColours = ComputeCompositionalRangeColours(allCompositionalRanges, mineralEndMemberColours);
                UpdateCompositionalRangeColours(c, t, newCompositionalRangeColours);
            });
        }

        /// <summary>
        /// Drops and recreates the view with one command. The DROP has no IF EXISTS, so the view
        /// must already exist or the migration fails. Each row pairs a mineral with one of its
        /// categories and gives that category's colour and its parent category's colour from the
        /// same palette, limited to the palette named 'Default'. The inner joins leave out any
        /// category without a parent colour there.
        /// </summary>
        private void ChangeMineralSummaryView(IDbConnection c, IDbTransaction t)
        {
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = @"DROP VIEW MineralEndMemberSummaryView;";
                dc.ExecuteNonQuery();
                dc.CommandText = @"
CREATE VIEW MineralEndMemberSummaryView AS
select 
    m.Id as MineralId, 
    c.Id as CategoryId, 
    c.Name as EndMemberName, 
    cpca.Color as MineralVarietyColor, 
    cpcaParent.Color as MineralColor 
from mineral m
join MineralCategories mc on m.Id = mc.Mineral_Id
join Category c on mc.Category_Id = c.Id
join ColorPaletteCategoryAssociation cpca on c.Id = cpca.Category_Id
join ColorPaletteCategoryAssociation cpcaParent on c.CategoryParent_Id = cpcaParent.Category_Id and cpcaParent.Palette_id = cpca.Palette_id
join Palette p on cpca.Palette_id = p.Id
where p.Name = 'Default'
order by c.Name";
                dc.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs one parameterised UPDATE per computed range, with the key bound as a DbType.Guid
        /// parameter; an id that matches no row changes nothing.
        /// </summary>
        private void UpdateCompositionalRangeColours(IDbConnection c, IDbTransaction t,
            Dictionary<Guid, Color> newColours)
        {
            foreach (var item in newColours)
            {
                var sscrId = item.Key;
                var colourText = item.Value.ToHexString();
                using (var dc = c.CreateCommand())
                {
                    dc.Transaction = t;
                    dc.CommandText = "UPDATE SolidSolutionCompositionalRange SET Colour = @c1 WHERE ID = @c2";
                    dc.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = colourText });
                    dc.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = sscrId });
                    dc.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns an empty list for any end-member count other than 2, 3 or 4, and GetWeightedColour
        /// then returns the red flag colour.
        /// </summary>
        private static List<Point> GetEndMemberVertices(int vertexCount)
        {
            switch (vertexCount)
            {
                case 2:
                    // The shared static lists are returned as they are, so callers must not modify
                    // them.
                    return TwoEndMemberCoordinates;
                case 3:
                    return ThreeEndMemberCoordinates;
                case 4:
                    return FourEndMemberCoordinates;
                default:
                    return new List<Point>();
            }
        }

        /// <summary>
        /// Keys are range ids, and Dictionary.Add throws if two loaded rows carry the same range
        /// id, which aborts the migration. The EntireRange flag picks exactly one of the two
        /// colouring rules for each range.
        /// </summary>
        private Dictionary<Guid, Color> ComputeCompositionalRangeColours(
            List<SolidSolutionInfo> allCompositionalRanges, List<MineralColors> mineralEndMemberColours)
        {
            var dict = new Dictionary<Guid, Color>();
            foreach (var item in allCompositionalRanges)
            {
                var mineralIds = item.MineralIds;
                Color computedCompositionalRangeColour;
                if (!item.EntireRange)
                {
                    var vertices = item.CompositionalRangeVertices;
                    // The number of end members parsed from VertexStore picks the diagram: two ids
                    // map onto the line and three onto the triangle.
                    var endMemberVertices = GetEndMemberVertices(mineralIds.Count);
                    computedCompositionalRangeColour =
                        GetWeightedColour(vertices, endMemberVertices, item.MineralIds, mineralEndMemberColours);
                }
                else
                {
                    computedCompositionalRangeColour =
                        GetColorFromMineralLevel(mineralIds, mineralEndMemberColours);
                }

                dict.Add(item.SolidSolutionCompositionalRangeId, computedCompositionalRangeColour);
            }

            return dict;
        }

        /// <summary>
        /// Uses only the first end member id. When several summary rows carry that mineral id, the
        /// first loaded row wins. An empty id list, or an id with no row, falls back to red. The
        /// parent colour is returned, not the variety colour.
        /// </summary>
        private Color GetColorFromMineralLevel(List<Guid> endMemberMineralVarities,
            List<MineralColors> mineralEndMemberColours)
        {
            var redColor = new Color(255, 0, 0, 255);

            if (!endMemberMineralVarities.Any())
            {
                return redColor;
            }

            var endMemberId = endMemberMineralVarities.First();

            var endMemberColors = mineralEndMemberColours.Where(o => o.MineralId == endMemberId).FirstOrDefault();

            if (endMemberColors == null)
            {
                return redColor;
            }

            return endMemberColors.ParentColour;
        }

        /// <summary>
        /// Inverse-distance weighting: every range vertex contributes one weight per end member.
        /// Example with two end members at (100,0) and (0,0) and a vertex at (25,0): weights 1/75
        /// and 1/25, so the second colour carries three quarters of the blend.
        /// </summary>
        private Color GetWeightedColour(List<Point> compositionalRangeVertices, List<Point> solidSolutionEndMemberCoordinates,
            List<Guid> mineralIdsForEndMembersOfSolidSolution, List<MineralColors> mineralEndMemberColours)
        {
            var red = new Color(255, 0, 0, 255);
            // Catches one end member and five or more, whose vertex list is empty, before any
            // weights are built.
            if (solidSolutionEndMemberCoordinates.Count != mineralIdsForEndMembersOfSolidSolution.Count)
            {
                // Red flag color, error case
                return new Color(255, 0, 0, 255);
            }

            // Holds one entry per pair of range vertex and end member. All entries are pooled into
            // a single weighted mean rather than averaged per vertex first.
            var compositionalRangeWeight = new List<Tuple<Color, double>>();
            foreach (var compPoint in compositionalRangeVertices)
            {
                for (var i = 0; i < solidSolutionEndMemberCoordinates.Count; i++)
                {
                    var endMemberVertex = solidSolutionEndMemberCoordinates[i];
                    var mineralEndMemberId = mineralIdsForEndMembersOfSolidSolution[i];
                    var distance = compPoint.DistanceFrom(endMemberVertex);
                    double invDistance;
                    // A vertex within 0.001 of an end member gets weight 1e6 instead of dividing
                    // by a near-zero distance, so that end member's colour dominates the blend.
                    if (distance < 0.001)
                    {
                        invDistance = 1e6;
                    }
                    else
                    {
                        invDistance = 1 / distance;    
                    }
                    
                    // An end member with no loaded colour still contributes, as red, at its full
                    // weight.
                    var endMemberColor = mineralEndMemberColours.FirstOrDefault(o => o.MineralId == mineralEndMemberId)?.EndMemberColour ?? red;
                    compositionalRangeWeight.Add(Tuple.Create(endMemberColor, invDistance));
                }
            }

            return ComputedWeightColour(compositionalRangeWeight);
        }

        /// <summary>
        /// Takes the weighted mean of each channel, rounds it and casts it to byte, with alpha
        /// fixed at 255. Example: red (255,0,0) at weight 1 and blue (0,0,255) at weight 3 give
        /// (64,0,191), since 255/4 = 63.75 and 765/4 = 191.25.
        /// </summary>
        private Color ComputedWeightColour(List<Tuple<Color, double>> compositionalRangeWeight)
        {
            double rTotal = 0;
            double gTotal = 0;
            double bTotal = 0;
            double weightTotal = 0;
            foreach (var item in compositionalRangeWeight)
            {
                var weight = item.Item2;
                var color = item.Item1;
                rTotal += (color.R * weight);
                gTotal += (color.G * weight);
                bTotal += (color.B * weight);
                weightTotal += weight;
            }

            rTotal = rTotal / weightTotal;
            gTotal = gTotal / weightTotal;
            bTotal = bTotal / weightTotal;

            return new Color((byte)Math.Round(rTotal), (byte)Math.Round(gTotal), (byte)Math.Round(bTotal), 255);
        }

        /// <summary>
        /// Reads only series solid solutions that have a stored vertex list, and only ranges not
        /// marked impossible, ordered by recipe, solid solution name and range name. Columns are
        /// read by position, so the select list order must match the reader indexes. A database
        /// null in RangeStore is kept as null, and the entire-range flag counts as set only when it
        /// equals 1.
        /// </summary>
        private static List<SolidSolutionInfo> LoadSolidSolutions(IDbConnection c, IDbTransaction t)
        {
            var ssAndRanges = new List<SolidSolutionInfo>();
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = @"
select ss.Id as SolidSolutionId, ss.Name, sscrd.VertexStore, sscrd.Id as SolidSolutionCompositionalRangeDefinitionId, sscr.Id as SolidSolutionCompositionalRangeId, sscr.Name,sscr.Colour, sscr.RangeStore, sscr.EntireRangeFlag
from SolidSolution ss 
join SolidSolutionCompositionalRangeDefinition sscrd on ss.Id = sscrd.SolidSolutionId
join SolidSolutionCompositionalRange sscr on sscr.SolidSolutionCompositionalRangeDefinitionId = sscrd.id
where ss.Series=1 and sscrd.VertexStore is not null and sscr.Impossible=0
order by sscrd.RecipeId,ss.Name,sscr.Name";
                using (var r = dc.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var solidSolutionInfo = new SolidSolutionInfo
                        {
                            SolidSolutionId = r.GetGuid(0),
                            SolidSolutionName = r.GetString(1),
                            VertexStore = r.GetString(2),
                            SolidSolutionCompositionalRangeDefinitionId = r.GetGuid(3),
                            SolidSolutionCompositionalRangeId = r.GetGuid(4),
                            CompositionalRangeName = r.GetString(5),
                            CompositionalRangeColour = r.GetString(6).GetCommonColor(),
                            RangeStore = r[7].Equals(DBNull.Value) ? null : r.GetString(7),
                            EntireRange = r.GetInt32(8) == 1,
                        };
                        ssAndRanges.Add(solidSolutionInfo);
                    }
                }
            }

            return ssAndRanges;
        }

        /// <summary>
        /// Creates one MineralColors per view row. A mineral in several categories gives several
        /// entries, and the lookups above take the first match in read order.
        /// </summary>
        private static List<MineralColors> LoadEndMemberColours(IDbConnection c, IDbTransaction t)
        {
            var colors = new List<MineralColors>();
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = "select mesv.MineralId,mesv.MineralVarietyColor,mesv.MineralColor from MineralEndMemberSummaryView mesv";
                using (var r = dc.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var mineralId = r.GetGuid(0);
                        var mveColour = r.GetString(1);
                        var mColour = r.GetString(2);
                        var mveColor = mveColour.GetCommonColor();
                        var mColor = mColour.GetCommonColor();
                        colors.Add(new MineralColors { MineralId = mineralId, EndMemberColour = mveColor, ParentColour = mColor});
                    }
                }
            }

            return colors;
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Holds one row of the range query. MineralIds and CompositionalRangeVertices parse their
        /// text again on every read, so each access returns a new list.
        /// </summary>
        private class SolidSolutionInfo
        {
            public Guid SolidSolutionId;
            public string SolidSolutionName;
            public string VertexStore;
            public Guid SolidSolutionCompositionalRangeDefinitionId;
            public Guid SolidSolutionCompositionalRangeId;
            public string CompositionalRangeName;
            public Color CompositionalRangeColour;
            public string RangeStore;
            public bool EntireRange;
            /// <summary>
            /// Drops the first and last characters of VertexStore, turns line breaks into commas
            /// and splits on commas. For each trimmed entry it drops that entry's first and last
            /// character before Guid.Parse, which throws on malformed text. Example: a store shaped
            /// ["A","B"], with A and B being GUIDs, gives A then B, and that order fixes which
            /// corner each end member takes.
            /// </summary>
            public List<Guid> MineralIds
            {
                get
                {
                    var listOfMineral = new List<Guid>();
                    var vertexStore = VertexStore.Substring(1, VertexStore.Length - 2).Replace('\r', ',').Replace('\n', ',');
                    var mineralRawString = vertexStore.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in mineralRawString)
                    {
                        var quotedGuid = item.Trim();
                        var guidString = quotedGuid.Substring(1, quotedGuid.Length - 2);
                        var id = Guid.Parse(guidString);
                        listOfMineral.Add(id);
                    }

                    return listOfMineral;
                }
            }

            /// <summary>
            /// A null RangeStore, or one shorter than two characters, gives an empty list.
            /// Otherwise the outer characters are dropped, quotes and line breaks become commas,
            /// and the numbers are read in pairs as x,y. Example: ["25,0","75,0"] becomes
            /// ,25,0,,,75,0, after replacement and yields (25,0) and (75,0).
            /// </summary>
            public List<Point> CompositionalRangeVertices
            {
                get
                {
                    if (RangeStore == null || !RangeStore.Any() || RangeStore.Length < 2)
                    {
                        return new List<Point>();
                    }

                    var vertices = new List<Point>();

                    var pointCoord = RangeStore.Substring(1, RangeStore.Length - 2).Replace('"', ',').Replace('\r', ',')
                        .Replace('\n', ',')
                        .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    for (var i = 0; i < pointCoord.Length; i += 2)
                    {
                        var xCoord = int.Parse(pointCoord[i]);
                        var yCoord = int.Parse(pointCoord[i + 1]);
                        vertices.Add(new Point(xCoord, yCoord));
                    }

                    return vertices;
                }
            }
        }

        /// <summary>
        /// EndMemberColour is the mineral's own category colour, used in blends; ParentColour is
        /// its parent category's colour, used for entire ranges.
        /// </summary>
        private class MineralColors
        {
            public Guid MineralId;
            public Color EndMemberColour;
            public Color ParentColour;
        }
    }
}
