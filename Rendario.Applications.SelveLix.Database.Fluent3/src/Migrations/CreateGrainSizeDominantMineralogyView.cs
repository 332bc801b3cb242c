/*
 * Creates the SQLite view GrainSizeDominantMineralogy, which gives one row per grain with its tile
 * set, particle, compositional range, display name and density-weighted area. Up checks
 * sqlite_master first and does nothing when the name is already taken.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202205182300L)]
    public class CreateGrainSizeDominantMineralogyView : Migration
    {
        private const string DatabaseViewToCreate = "GrainSizeDominantMineralogy";

        public override void Up()
        {
            Execute.WithConnection((DbConnection, t) =>
            {
                if (DoesViewAlreadyExist(DbConnection, t))
                {
                    return;
                }

                CreateNewView(DbConnection, t);
            });
        }

        /// <summary>
        /// Any sqlite_master entry with this name counts, whatever its type. SQLite returns
        /// count(*) as a 64-bit integer, hence the Int64 cast.
        /// </summary>
        private static bool DoesViewAlreadyExist(IDbConnection db, IDbTransaction t)
        {
            var sql = $"select count(*) from sqlite_master where name = '{DatabaseViewToCreate}'";

            using var command = db.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;

            var count = (Int64)command.ExecuteScalar();
            return count >= 1;
        }

        private static void CreateNewView(IDbConnection db, IDbTransaction t)
        {
            // MineralName is the solid solution name alone for a range named 'All'; otherwise
            // names X and Y give 'X - Y'. Weight is PixelArea times Density, so an area of 200 at
            // density 2.5 gives 500. The inner joins drop any grain that lacks a
            // SumSpectrumMetadata row for its range and tile set.
            string sql = @"
CREATE VIEW GrainSizeDominantMineralogy AS
SELECT p.TileSetId, g.ParticleId, g.Id as GrainId, g.CompositionalRangeId as MineralId,
    CASE (sscr.Name)
        WHEN 'All' then
            ss.Name
        ELSE ss.Name || ' - ' || sscr.Name
        END as MineralName,
    gp.PixelArea AS AreaMicronSq, gp.PixelArea * ssm.Density AS Weight
FROM GrainProperty gp
JOIN Grains g ON gp.Id = g.Id
JOIN Particles p on g.ParticleId = p.Id
JOIN SolidSolutionCompositionalRange sscr on g.CompositionalRangeId = sscr.Id
JOIN SolidSolutionCompositionalRangeDefinition sscrd ON sscrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
JOIN SolidSolution ss ON ss.Id = sscrd.SolidSolutionId
JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeId = sscr.Id and ssm.TileSet_Id = p.TileSetId";




            using var command = db.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }


        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
