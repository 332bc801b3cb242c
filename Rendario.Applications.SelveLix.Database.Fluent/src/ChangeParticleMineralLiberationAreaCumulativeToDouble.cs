/*
 * Rebuilds ParticleMineralProperty so that LiberationAreaCumulative, which the old table yields as
 * text, is stored as a double. Up moves the existing table aside and creates the new one. In a
 * single connection callback it then copies and converts every row, drops the moved table and
 * recreates the views that read from ParticleMineralProperty. The copy has to come before the
 * drop, and the views are rebuilt last so that they are defined against the new table.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202003091253)]
    public class ChangeParticleMineralLiberationAreaCumulativeToDouble : MeltetraMigration
    {
        /// <summary>
        /// Maps each dependent view's name to its SELECT body, which UpdateExistingViews prefixes
        /// with CREATE VIEW name AS. In ParticleLiberation the mineral name is the solid solution
        /// name alone when the range is named 'All', and otherwise both names joined by ' - ', so
        /// solid solution A with range B gives 'A - B'. ParticleCount is the constant 1, so summing
        /// rows counts particles.
        /// </summary>
        private static readonly Dictionary<string, string> viewsToUpdate = new Dictionary<string, string>() {
             {"ParticleLiberation",@"SELECT ps.TileSetId, ps.ParticleId,  
                pmp.CompositionalRangeId AS MineralId, 
                                CASE (sscr.Name) 
                                WHEN 'All' then 
                                ss.Name 
                                ELSE ss.Name || ' - ' || sscr.Name 
                                END as MineralName, 
                LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative, ps.AreaMicronSq as ParticleArea, Weight as ParticleWeight, 1 as ParticleCount 
                FROM ParticleSize ps 
                JOIN ParticleMineralProperty pmp ON pmp.ParticleId = ps.ParticleId 
                JOIN SolidSolutionCompositionalRange sscr ON sscr.Id = pmp.CompositionalRangeId 
                JOIN SolidSolutionCompositionalRangeDefinition scd ON scd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId 
                JOIN SolidSolution ss ON ss.Id = scd.SolidSolutionId"},
            {"MineralParticleLiberation", @"SELECT cmpm.TileSetId, cmpm.ParticleId, cmpm.MineralId, cmpm.MineralName, LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative, cmpm.MinParticleArea, cmpm.MinParticleWeight 
                FROM ColorModalParticleMass cmpm 
                JOIN ParticleMineralProperty pmp ON pmp.ParticleId = cmpm.ParticleId and pmp.CompositionalRangeId = cmpm.MineralId" }
          };

        public override void Up()
        {
            // Moving the old table aside frees the name for the new definition and keeps its rows
            // available for the copy step.
            Rename.Table("ParticleMineralProperty").To("old_ParticleMineralProperty");

            // Id and ParticleId together form the primary key, and ParticleId and
            // CompositionalRangeId cascade on delete or update of the particle or range they refer
            // to.
            MeltetraCreate.MeltetraTable("ParticleMineralProperty")
                .WithColumn("Id").AsGuid().PrimaryKey()
                .WithColumn("ParticleId").AsGuid().PrimaryKey()
                .SQLiteForeignKey("fk_Particles", null, "Particles", "Id")
                    .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("CompositionalRangeId").AsGuid()
                    .SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, "SolidSolutionCompositionalRange", "Id")
                        .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("LiberationArea").AsDouble()
                .WithColumn("LiberationAreaCumulative").AsDouble()
                .WithColumn("LiberationPerimeter").AsDouble()
                .WithColumn("LiberationPerimeterCumulative").AsDouble();

            Execute.WithConnection(delegate (IDbConnection c, IDbTransaction t)
            {
                CopyAndUpdateParticleMineralProperties(c, t);
                DropOldTable(c, t);
                UpdateExistingViews(c, t);
            });
        }

        /// <summary>
        /// Streams every row of the moved table through a reader and inserts it into the new table
        /// with one reused insert command, all on the migration's transaction. Columns are read by
        /// position, so the SELECT column order must match the GetGuid, GetDouble and GetString
        /// calls below.
        /// </summary>
        private static void CopyAndUpdateParticleMineralProperties(IDbConnection c, IDbTransaction t)
        {
            using (var call = c.CreateCommand())
            {
                call.Transaction = t;
                call.CommandText = @"SELECT Id, ParticleId, CompositionalRangeId, LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative from old_ParticleMineralProperty;";

                using (var creCmd = c.CreateCommand())
                {
                    creCmd.Transaction = t;
                    creCmd.CommandText = "INSERT INTO ParticleMineralProperty (Id, ParticleId, CompositionalRangeId, LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative) VALUES(@c1, @c2, @c3, @c4, @c5, @c6, @c7)";

                    using (var reader = call.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Guid id = reader.GetGuid(0);
                            Guid pId = reader.GetGuid(1);
                            Guid crId = reader.GetGuid(2);
                            double liberationArea = reader.GetDouble(3);
                            // The cumulative area arrives as text and is parsed, and text that is
                            // not a number becomes 0 instead of failing the migration; for
                            // example, "12.5" is stored as 12.5 and "n/a" is stored as 0.
                            string liberationAreaCumulative = reader.GetString(4);
                            double liberationPerimeter = reader.GetDouble(5);
                            double liberationPerimeterCumulative = reader.GetDouble(6);
                            double liberationAreaCumulativeValue;
                            if (!Double.TryParse(liberationAreaCumulative, out liberationAreaCumulativeValue))
                            {
                                liberationAreaCumulativeValue = 0;
                            }

                            // Clearing first keeps exactly seven parameters on each execution;
                            // without it, every row would add another seven parameters with the
                            // same names.
                            creCmd.Parameters.Clear();
                            creCmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = id });
                            creCmd.Parameters.Add(new SQLiteParameter("@c2", DbType.Guid) { Value = pId });
                            creCmd.Parameters.Add(new SQLiteParameter("@c3", DbType.Guid) { Value = crId });
                            creCmd.Parameters.Add(new SQLiteParameter("@c4", DbType.Double) { Value = liberationArea });
                            creCmd.Parameters.Add(new SQLiteParameter("@c5", DbType.Double) { Value = liberationAreaCumulativeValue });
                            creCmd.Parameters.Add(new SQLiteParameter("@c6", DbType.Double) { Value = liberationPerimeter });
                            creCmd.Parameters.Add(new SQLiteParameter("@c7", DbType.Double) { Value = liberationPerimeterCumulative });

                            creCmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each view is dropped and then created again from its stored SELECT text. DROP VIEW has
        /// no IF EXISTS, so a view listed in viewsToUpdate that does not exist makes the migration
        /// throw.
        /// </summary>
        private static void UpdateExistingViews(IDbConnection c, IDbTransaction t)
        {
            foreach (var viewEntry in viewsToUpdate)
            {
                var viewName = viewEntry.Key;

                var dropSql = "DROP VIEW " + viewName;
                var createSql = "CREATE VIEW " + viewName + " AS " + viewEntry.Value;

                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = dropSql;
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = createSql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs only after every row has been copied, because the copy step reads from this table.
        /// </summary>
        private static void DropOldTable(IDbConnection c, IDbTransaction t)
        {
            using (var call = c.CreateCommand())
            {
                call.Transaction = t;
                call.CommandText = @"DROP TABLE old_ParticleMineralProperty";

                call.ExecuteNonQuery();
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
