/*
 * Rebuilds the ElementalAssay view on SQLite, using the connection and transaction that the
 * migration hands in. Up drops ElementalAssay if sqlite_master lists that name. It then creates
 * BulkColorModalMassPercent, which adds each row's area and mass share of its tile set's totals.
 * Finally it recreates ElementalAssay on top of that view, weighting each compositional range's
 * element percentages by its mass share. Both helpers enlist their commands in the given
 * transaction.
 */
using FluentMigrator;
using System;
using System.Data;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202205061457)]
    public class DropElementAssayView : Migration
    {
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // DROP VIEW without IF EXISTS fails on a missing view, so the drop runs only when
                // the name is found.
                if(DoesViewAlreadyExist(c,t, "ElementalAssay"))
                {
                    var dropViewSql = $"DROP VIEW ElementalAssay";
                    ExecuteSqlCommand(c, t, dropViewSql);
                }
                // Each row's percentages are shares of totals over its own tile set, e.g. area 50
                // of total 200 gives 25.
                ExecuteSqlCommand(c, t, "CREATE VIEW BulkColorModalMassPercent AS\r\nSELECT bcmm.*,bcmm.PixelArea / tot.TotalPixelArea * 100 as AreaPercent, bcmm.MineralWeight / tot.TotalMineralMass * 100 as MassPercent from BulkColorModalMass bcmm\r\nINNER JOIN(select TilesetId, sum(PixelArea) as TotalPixelArea, sum(MineralWeight) as TotalMineralMass from BulkColorModalMass group by TilesetId) tot on tot.TilesetId IS bcmm.TilesetId");
                // Sums, per tile set and element, MassPercent times the range's element
                // Percentage, then divides by 100. For example, a range at 40 mass percent holding
                // 50 percent of an element adds 20.
                ExecuteSqlCommand(c, t, "CREATE VIEW ElementalAssay AS\r\nselect bcmmp.TilesetId, cra.AtomicNumber, sum(bcmmp.MassPercent * cra.Percentage) / 100 AS Percentage from BulkColorModalMassPercent bcmmp\r\ninner join CompositionalRangeAssay cra on cra.[CompositionalRangeId] = bcmmp.[CompositionalRangeId]\r\ngroup by bcmmp.TilesetId, AtomicNumber");
                
            });
        }

        /// <summary>
        /// Runs one non-query statement inside the migration transaction, so it commits or rolls
        /// back with the other steps.
        /// </summary>
        private void ExecuteSqlCommand(IDbConnection c, IDbTransaction t, string sql)
        {
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Counts the sqlite_master entries with the given name through a bound parameter and
        /// returns true for one or more. The match is on name alone, so a table or index with that
        /// name also counts.
        /// </summary>
        private bool DoesViewAlreadyExist(IDbConnection db,IDbTransaction t, string viewName)
        {
            string sql = "select count(*) from sqlite_master where name = @viewName";
            using (IDbCommand command = db.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = sql;
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@viewName";
                parameter.Value = (object)viewName ?? DBNull.Value;
                command.Parameters.Add(parameter);
                var result = command.ExecuteScalar();
                // SQLite returns count(*) as a 64-bit integer, hence the cast to long.
                return (long)result >=1;
            }
        }

        public override void Down()
        {
        }
    }
}
