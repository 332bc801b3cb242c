/*
 * Holds a migration whose Up makes no change, plus a static helper that rewrites compositional
 * range data for a set of loaders inside one connection and transaction from FluentMigrator's
 * Execute.WithConnection. For each loader the helper looks up the solid solution by name. Only if
 * it finds one does it update the definition row, keyed by a Guid derived from that name, and then
 * insert one range row per compositional range under that definition. Loaders whose solid solution
 * name has no match are skipped without error.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using FluentMigrator;
    using Newtonsoft.Json;
    using Welteren.Utils.Common;
    using Rendario.Applications.SelveLix.Utils;

    /// <summary>
    /// Additional solid solution compositional ranges.
    /// </summary>
    [Migration(201905030900)]
    public class AdditionalCompositionalRanges : MeltetraMigration
    {
        /// <summary>
        /// Does nothing.
        /// </summary>
        public override void Up()
        {
        }

        /// <summary>
        /// Rollback is not supported.
        /// </summary>
        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The definition row is only updated, never created, so a derived id with no existing row
        /// makes the UPDATE affect zero rows.
        /// </summary>
        internal static void UpdateSolidSolutionCompositionalRangeData(
            Migration migration, 
            SolidSolutionCompositionalRangeMigration.SolidSolutionCompositionalRangeLoader[] solidSolutionCompositionalRangeLoader)
        {

            // All loaders share the same connection c and transaction t, and every command below
            // is bound to t, so the lookups, updates and inserts commit or roll back together.
            migration.Execute.WithConnection(
                (c, t) =>
                    {
                        foreach (var loader in solidSolutionCompositionalRangeLoader)
                        {
                            // The definition id is derived from the solid solution name alone. It
                            // is reused below as the UPDATE key and as the parent id of every
                            // inserted range.
                            var definitionGuid = GuidUtility.CreateSolidSolutionCompositionalRangeDefinitionGuid(loader.SolidSolutionName);
                            /// Get our Guids
                            var solidSolutionGuid = Guid.Empty;
                            // DBNull.Value makes the update write NULL into RecipeId.
                            var recipeGuid = DBNull.Value;
                            var guid = definitionGuid;
                            var name = loader.SolidSolutionName;

                            using (var cmd = c.CreateCommand())
                            {
                                cmd.Transaction = t;
                                cmd.CommandText = "SELECT Id, Name FROM SolidSolution WHERE Name=@c1";
                                cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = name });
                                using (var reader = cmd.ExecuteReader())
                                {
                                    // If several rows share the name, the Id of the last row read
                                    // wins; if none match, the Guid stays empty.
                                    while (reader.Read())
                                    {
                                        solidSolutionGuid = reader.GetGuid(0);
                                    }
                                }
                            }


                            // Guid.Empty marks a name with no match, and the whole loader is then
                            // skipped.
                            if (solidSolutionGuid != Guid.Empty)
                            {
                                // The loader's vertex Guids are passed through LookupMineralGuids
                                // on the same connection and transaction and stored as a JSON
                                // string.
                                var vertexStore =
                                    JsonConvert.SerializeObject(
                                        SolidSolutionCompositionalRangeMigration.LookupMineralGuids(
                                            c,
                                            t,
                                            loader.VertexGuids));
                                using (var cmd = c.CreateCommand())
                                {
                                    cmd.Transaction = t;
                                    cmd.CommandText = @"UPDATE SolidSolutionCompositionalRangeDefinition SET SolidSolutionId=@c2, RecipeId=@c3, VertexStore=@c4
                            WHERE id=@c1;";
                                    cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = guid });
                                    cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = solidSolutionGuid });
                                    cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = recipeGuid });
                                    cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = vertexStore });
                                    cmd.ExecuteNonQuery();
                                }

                                // Each range id comes from GetGuidFromSolidSolutionAndRange given
                                // the loader, and its Points are stored as JSON in RangeStore.
                                foreach (var cr in loader.CompositionalRanges)
                                {
                                    var crGuid = cr.GetGuidFromSolidSolutionAndRange(loader);
                                    var points = JsonConvert.SerializeObject(cr.Points);
                                    using (var cmd = c.CreateCommand())
                                    {
                                        cmd.Transaction = t;
                                        cmd.CommandText =
                                            @"INSERT INTO SolidSolutionCompositionalRange(Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, RangeStore, EntireRangeFlag)
                             VALUES(@c1,@c2,@c3,@c4,@c5,@c6);";
                                        cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = crGuid });
                                        cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = guid });
                                        cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = cr.Name });
                                        // The colour is stored as the text returned by
                                        // ToHexString.
                                        cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.String) { Value = cr.Colour.ToHexString() });
                                        cmd.Parameters.Add(new SQLiteParameter("@c5", DbType.String) { Value = points });
                                        cmd.Parameters.Add(new SQLiteParameter("@c6", DbType.Boolean) { Value = cr.EntireRangeFlag });
                                        cmd.ExecuteNonQuery();

                                    }
                                }
                            }
                        }

                    });
        }


    }
}
