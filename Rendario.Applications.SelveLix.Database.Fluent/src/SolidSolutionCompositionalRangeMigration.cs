/*
 * Creates two tables, one holding a compositional-range definition per solid solution and one
 * holding the named ranges under each definition. It then seeds every solid solution that the
 * colour query matches with a single "All" range. The static helper lets callers add definitions
 * and ranges from loader objects instead: it finds each solid solution's id by name and maps
 * vertex hex strings to mineral ids. Both paths derive definition and range ids from the solid
 * solution name through GuidUtility. Down throws, so the migration cannot be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using Rendario.Applications.SelveLix.Utils;
using Newtonsoft.Json;
using Welteren.Utils.Common;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator runs migrations in ascending order of this number, so tables this migration
    /// references must be created by lower-numbered migrations.
    /// </summary>
    [Migration(201902190900)]
    public class SolidSolutionCompositionalRangeMigration : MeltetraMigration
    {
        public override void Up()
        {
            // One row per solid solution; VertexStore holds a JSON array of mineral ids, and
            // RecipeId is left null by both insert paths in this class.
            var ssCompRangeDefTable = MeltetraCreate.MeltetraTable("SolidSolutionCompositionalRangeDefinition");
            ssCompRangeDefTable.WithColumn("Id").AsGuid().PrimaryKey();
            ssCompRangeDefTable.WithColumn("SolidSolutionId").AsGuid();
            // Cascade means deleting or re-keying a SolidSolution removes its definitions, which
            // in turn cascades to their ranges through the range table's foreign key.
            ssCompRangeDefTable.SQLiteForeignKey("fk_SolidSolution", null, "SolidSolution", "Id").OnDeleteOrUpdate(Rule.Cascade);
            ssCompRangeDefTable.WithColumn("RecipeId").AsGuid().Nullable();
            ssCompRangeDefTable.SQLiteForeignKey("fk_Recipe", null, "Recipe", "Id").OnDeleteOrUpdate(Rule.Cascade);
            ssCompRangeDefTable.WithColumn("VertexStore").AsString().Nullable();

            var ssTable = MeltetraCreate.MeltetraTable("SolidSolutionCompositionalRange");
            ssTable.WithColumn("Id").AsGuid().PrimaryKey();
            ssTable.WithColumn("SolidSolutionCompositionalRangeDefinitionId").AsGuid().Nullable();
            ssTable.SQLiteForeignKey("fk_SolidSolutionCompositionalRangeDefinition", null, "SolidSolutionCompositionalRangeDefinition", "Id").OnDeleteOrUpdate(Rule.Cascade);
            ssTable.WithColumn("Name").AsString();
            ssTable.WithColumn("Colour").AsString();
            // RangeStore holds a JSON array of points; EntireRangeFlag marks a range with no
            // points that stands for the whole solid solution.
            ssTable.WithColumn("RangeStore").AsString().Nullable();
            ssTable.WithColumn("EntireRangeFlag").AsBoolean();

            // Execute.WithConnection queues work after the create expressions above, so the tables
            // exist by the time the seeding inserts run.
            this.InsertExistingSolidSolutionsAsRanges();
        }

        /// <summary>
        /// Takes the calling migration so its connection and transaction are used; every loader
        /// whose solid solution name is not found in SolidSolution is skipped without error.
        /// </summary>
        internal static void InsertSolidSolutionCompositionalRangeData(Migration migration, SolidSolutionCompositionalRangeLoader[] solidSolutionCompositionalRangeLoader)
        {
            migration.Execute.WithConnection((c, t) => {
                foreach (SolidSolutionCompositionalRangeLoader ssCompRangeLoader in solidSolutionCompositionalRangeLoader)
                {
                    var compRangeDefinitionGuid = GuidUtility.CreateSolidSolutionCompositionalRangeDefinitionGuid(ssCompRangeLoader.SolidSolutionName);

                    var ssId = Guid.Empty;
                    // Typed as DBNull so the RecipeId parameter is always SQL NULL.
                    DBNull recId = DBNull.Value;

                    var ssname = ssCompRangeLoader.SolidSolutionName;

                    using (IDbCommand command = c.CreateCommand())
                    {
                        command.Transaction = t;
                        command.CommandText = "SELECT Id, Name FROM SolidSolution WHERE Name=@c1";
                        command.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = ssname });
                        using (var reader = command.ExecuteReader())
                        {
                            // If several rows share the name, the last one read wins; if none
                            // match, ssId stays Guid.Empty and the check below skips this loader.
                            while (reader.Read())
                            {
                                ssId = reader.GetGuid(0);
                            }
                        }
                    }

                    if (ssId != Guid.Empty)
                    {
                        // Each vertex string becomes one mineral id in the same order, with
                        // Guid.Empty for any vertex that has no match, and the list is stored as
                        // JSON.
                        var storedIds = JsonConvert.SerializeObject(LookupMineralGuids(c, t, ssCompRangeLoader.VertexGuids));

                        //Insert Solid Solution Def Table
                        using (IDbCommand cmd = c.CreateCommand())
                        {
                            cmd.Transaction = t;
                            cmd.CommandText = @"INSERT INTO SolidSolutionCompositionalRangeDefinition(Id, SolidSolutionId, RecipeId, VertexStore)
                            VALUES(@c1,@c2,@c3,@c4);";
                            cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = compRangeDefinitionGuid });
                            cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = ssId });
                            cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = recId });
                            cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = storedIds });

                            cmd.ExecuteNonQuery();
                        }

                        foreach (CompositionalRangeHolder compRange in ssCompRangeLoader.CompositionalRanges)
                        {
                            // Built from "<solid solution name> - <range name>"; for example
                            // "Garnet" with a range named "All" gives "Garnet - All", the same
                            // input the seeding uses for its "All" range.
                            var compRangeGuid = compRange.GetGuidFromSolidSolutionAndRange(ssCompRangeLoader);
                            var pointsToStoreString = JsonConvert.SerializeObject(compRange.Points);

                            //Insert the range
                            using (IDbCommand cmd = c.CreateCommand())
                            {
                                cmd.Transaction = t;
                                cmd.CommandText = @"INSERT INTO SolidSolutionCompositionalRange(Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, RangeStore, EntireRangeFlag)
                             VALUES(@c1,@c2,@c3,@c4,@c5,@c6);";
                                cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = compRangeGuid });
                                cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = compRangeDefinitionGuid });
                                cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = compRange.Name });
                                // The Color is stored as text through the ToHexString extension,
                                // whereas the seeding stores the palette colour string exactly as
                                // read.
                                cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = compRange.Colour.ToHexString() });
                                cmd.Parameters.Add(new SQLiteParameter("@c5", DbType.String) { Value = pointsToStoreString });
                                cmd.Parameters.Add(new SQLiteParameter("@c6", DbType.Boolean) { Value = compRange.EntireRangeFlag });

                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            });
        }

        private void InsertExistingSolidSolutionsAsRanges()
        {
            // The whole seeding runs inside the migration's transaction, so a failed insert rolls
            // back every row together.
            Execute.WithConnection((c, t) =>
            {
                // Keyed by name, so a solid solution returned on several rows (one per matching
                // category) keeps only the last id and colour read, and receives exactly one
                // definition.
                Dictionary<string, Guid> solidSolutionIds = new Dictionary<string, Guid>();
                Dictionary<string, string> colours = new Dictionary<string, string>();
                using (IDbCommand command = c.CreateCommand())
                {
                    command.Transaction = t;
                    // The first half matches solid solutions whose name equals a category name
                    // that has a palette colour. The second half, limited to Series=1, takes one
                    // mineral per solid solution through GROUP BY and uses that mineral's category
                    // colours. UNION drops duplicate rows, and solid solutions matching neither
                    // half get no range.
                    command.CommandText = $@"	SELECT ss.id, ss.name, MineralColours.Color FROM SolidSolution ss
	                                        JOIN
	                                        (SELECT c.Name, cp.Color, m.* FROM Mineral m
	                                        JOIN MineralCategories mc ON m.Id = mc.Mineral_Id
	                                        JOIN Category c ON c.Id = mc.Category_Id
	                                        JOIN ColorPaletteCategoryAssociation cp ON cp.Category_Id = c.Id) as MineralColours ON ss.Name=MineralColours.Name 
	                                        UNION
	                                        SELECT ss.id, ss.name, cp.Color FROM SolidSolution ss
	                                        JOIN
	                                        (SELECT Mineral_Id, SolidSolution_Id FROM SolidSolutionMinerals WHERE SolidSolution_Id IN
	                                        (SELECT Id FROM SolidSolution WHERE Series=1)
	                                        GROUP BY SolidSolution_Id) as ssmin ON SolidSolution_Id=ss.Id
	                                        JOIN MineralCategories mc ON ssmin.Mineral_Id = mc.Mineral_Id
	                                        JOIN Category c ON c.Id = mc.Category_Id
	                                        JOIN ColorPaletteCategoryAssociation cp ON cp.Category_Id = c.Id
	                                        order by ss.Name";

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var ssName = reader.GetString(1);
                            solidSolutionIds[ssName] = reader.GetGuid(0);
                            colours[ssName] = reader.GetString(2);
                        }
                    }
                }

                foreach (var kvp in solidSolutionIds)
                {
                    var compRangeDefinitionGuid = GuidUtility.CreateSolidSolutionCompositionalRangeDefinitionGuid(kvp.Key);
                    var ssId = kvp.Value;
                    // RecipeId is always NULL for seeded definitions.
                    DBNull recId = DBNull.Value;

                    //Insert the definition
                    using (IDbCommand cmd = c.CreateCommand())
                    {
                        cmd.Transaction = t;
                        cmd.CommandText = @"INSERT INTO SolidSolutionCompositionalRangeDefinition(Id, SolidSolutionId, RecipeId, VertexStore)
                            VALUES(@c1,@c2,@c3,@c4);";
                        cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = compRangeDefinitionGuid });
                        cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = ssId });
                        cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = recId });
                        // No vertices are known for seeded definitions, so VertexStore is NULL
                        // rather than an empty JSON array.
                        cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = DBNull.Value });

                        cmd.ExecuteNonQuery();
                    }


                    // Matches the id that GetGuidFromSolidSolutionAndRange would build for a range
                    // named "All" under the same solid solution.
                    var compRangeGuid = GuidUtility.CreateSolidSolutionCompositionalRangeGuid(kvp.Key + " - All");

                    var colour = colours[kvp.Key];
                    // An empty point list serializes to "[]", which is the same content
                    // CreateFullRange produces.
                    var pointsToStoreString = JsonConvert.SerializeObject(new List<Point>());


                    //Insert the range
                    using (IDbCommand cmd = c.CreateCommand())
                    {
                        cmd.Transaction = t;
                        cmd.CommandText = @"INSERT INTO SolidSolutionCompositionalRange(Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, RangeStore, EntireRangeFlag)
                            VALUES(@c1,@c2,@c3,@c4,@c5,@c6);";
                        cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = compRangeGuid });
                        cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = compRangeDefinitionGuid });
                        cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = "All" });
                        cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = colour });
                        cmd.Parameters.Add(new SQLiteParameter("@c5", DbType.String) { Value = pointsToStoreString });
                        // Seeded ranges are always whole-range entries, matching what
                        // CompositionalRangeHolder.CreateFullRange describes.
                        cmd.Parameters.Add(new SQLiteParameter("@c6", DbType.Boolean) { Value = true });

                        cmd.ExecuteNonQuery();
                    }

                }
            });
        }
        /// <summary>
        /// Runs one query per vertex inside the caller's transaction and returns a list the same
        /// length and order as the input. Only categories at the grouping level whose Order is 3
        /// are joined. A vertex with no matching row yields Guid.Empty, and when several rows
        /// match, the last one read supplies the id.
        /// </summary>
        internal static List<Guid> LookupMineralGuids(IDbConnection c, IDbTransaction t, IEnumerable<string> vertexGuids)
        {
            var roots = new List<Guid>();

            foreach (var vertex in vertexGuids)
            {

                var mineralId = Guid.Empty;
                using (IDbCommand command = c.CreateCommand())
                {
                    command.Transaction = t;
                    command.CommandText = @"SELECT Name, Mineral_Id, Category_Id FROM MineralCategories JOIN
                                            (SELECT Id as CategoryId, Name FROM Category WHERE Level_Id =
                                            (SELECT Id FROM GroupingLevel WHERE [Order]=3)) CAT ON MineralCategories.Category_Id = CategoryId WHERE Mineral_Id=@c1";
                    // Mineral_Id is compared as raw bytes, so the hex string must spell out the
                    // bytes in the order the column stores them, not the dashed Guid text form.
                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.Binary) { Value = HexToBytes(vertex) });
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var pointName = reader.GetString(0);
                            mineralId = reader.GetGuid(1);
                        }
                    }
                }
                roots.Add(mineralId);
            }
            return roots;
        }

        /// <summary>
        /// Reads two hex characters per byte, so "0aFF" gives {0x0A, 0xFF}. An odd trailing
        /// character is dropped, null gives an empty array, and a non-hex pair throws
        /// FormatException from Convert.ToByte.
        /// </summary>
        private static byte[] HexToBytes(string hex)
        {
            hex = hex ?? string.Empty;
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public override void Down()
        {
            // No rollback is provided; reverting needs a restored database or a later migration.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Properties have private setters, so instances come only from the two factory methods and
        /// cannot be changed by the insert code.
        /// </summary>
        internal class CompositionalRangeHolder
        {
            public System.Drawing.Color Colour { get; private set; }

            public string Name { get; private set; }

            public bool EntireRangeFlag { get; private set; }

            public List<System.Drawing.Point> Points { get; private set; }

            internal Guid GetGuidFromSolidSolutionAndRange(SolidSolutionCompositionalRangeLoader solidSolutionCompositionalRangeData)
            {
                return GuidUtility.CreateSolidSolutionCompositionalRangeGuid(solidSolutionCompositionalRangeData.SolidSolutionName + " - " + this.Name);
            }

            /// <summary>
            /// Produces the same shape as the seeded rows: name "All", no points, and the
            /// whole-range flag set.
            /// </summary>
            internal static CompositionalRangeHolder CreateFullRange(System.Drawing.Color c)
            {
                return new CompositionalRangeHolder()
                {
                    Name = "All",
                    Colour = c,
                    EntireRangeFlag = true,
                    Points = new List<System.Drawing.Point>()
                };
            }

            /// <summary>
            /// ToList copies the points, so later changes to the source sequence do not reach the
            /// stored range; a null points argument throws.
            /// </summary>
            internal static CompositionalRangeHolder CreateSubRange(string name, System.Drawing.Color c, IEnumerable<System.Drawing.Point> points)
            {
                return new CompositionalRangeHolder()
                {
                    Name = name,
                    Colour = c,
                    EntireRangeFlag = false,
                    Points = points.ToList()
                };
            }
        }

        /// <summary>
        /// Input for InsertSolidSolutionCompositionalRangeData: the solid solution to look up by
        /// name, vertex ids as hex strings for LookupMineralGuids, and the ranges to insert under
        /// its definition.
        /// </summary>
        internal class SolidSolutionCompositionalRangeLoader
        {
            public string SolidSolutionName { get; }
            public IEnumerable<string> VertexGuids;
            public ICollection<CompositionalRangeHolder> CompositionalRanges;

            public SolidSolutionCompositionalRangeLoader(string solidSolutionName, string[] vertexGuids, ICollection<CompositionalRangeHolder> compositionalranges)
            {
                SolidSolutionName = solidSolutionName;
                VertexGuids = vertexGuids;
                CompositionalRanges = compositionalranges;
            }
        }
    }
}
