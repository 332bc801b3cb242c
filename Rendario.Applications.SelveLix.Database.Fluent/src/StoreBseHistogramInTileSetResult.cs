/*
 * Moves the BSE histogram out of TileSetResults into its own Histogram table. The old table is
 * renamed, and Histogram and a new TileSetResults are created. Then, on the migration's connection
 * and transaction, each old row is read and its compressed float data is unzipped into a
 * Histogram. That histogram is written back as one Histogram row plus one TileSetResults row that
 * points to it. FluentMigrator runs these expressions in the order declared, so the copy sees the
 * renamed table and both new tables, and the old table is dropped last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using FluentMigrator;
using FluentMigrator.Builders.Create.Table;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201510151455)]
    public class StoreBseHistogramInTileSetResult : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            // Renaming keeps the old rows readable under old_TileSetResults while a new table
            // takes the original name.
            Rename.Table("TileSetResults").To("old_TileSetResults");

            var histogramSyntax = (ICreateTableWithColumnSyntax)MeltetraCreate.MeltetraTable("Histogram");
            histogramSyntax.WithColumn("Id").AsGuid().PrimaryKey();
            histogramSyntax.WithColumn("DataX").AsBinary().NotNullable();
            histogramSyntax.WithColumn("DataY").AsBinary().NotNullable();

            var tileSetResultsSyntax = MeltetraCreate.MeltetraTable("TileSetResults");
            tileSetResultsSyntax.WithColumn("Id").AsGuid().PrimaryKey();
            tileSetResultsSyntax.WithColumn("TileSet_Id").AsGuid();
            tileSetResultsSyntax.SQLiteForeignKey("fk_TileSets", null,
                    "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tileSetResultsSyntax.WithColumn("BseHistogram_Id").AsGuid();
            tileSetResultsSyntax.SQLiteForeignKey("fk_BseHistogram", null,
                    "Histogram", "Id").OnDeleteOrUpdate(Rule.Cascade);
            tileSetResultsSyntax.WithColumn("PorosityThreshold").AsInt32().NotNullable();

            Execute.WithConnection((c, t) =>
                                        {
                                            // All old rows are read into memory first, so the
                                            // reader is closed before any INSERT runs on the same
                                            // connection.
                                            var data = new Dictionary<string, Horace>();
                                            using (var command = c.CreateCommand())
                                            {
                                                command.Transaction = t;
                                                // SQLite's quote() returns TileSet_Id as SQL literal
                                                // text, which lets the key be pasted straight into
                                                // the INSERT further down. BseData is read as column
                                                // 2.
                                                command.CommandText = "SELECT quote(TileSet_Id), PorosityThreshold, BseData from old_TileSetResults;";
                                                using (var reader = command.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        // GetBytes with a null buffer returns the stored
                                                        // length, and the buffer is one byte shorter, so the
                                                        // last byte of BseData is not copied before
                                                        // unzipping. Example: a 1,025-byte blob yields 1,024
                                                        // bytes.
                                                        var h = new byte[reader.GetBytes(2, 0, null, 0, int.MaxValue) - 1];
                                                        reader.GetBytes(2, 0, h, 0, h.Length);
                                                        var histogram = Histogram.CreateHistogram(GZip.Unzip<IReadOnlyList<float>>(h), 256, 0d, 256d);
                                                        var record = new Horace
                                                                    {
                                                                        Histogram = histogram,
                                                                        PorosityThreshold = reader.GetInt32(1),
                                                                    };
                                                        // Keys are the quoted tile set ids, and
                                                        // Dictionary.Add throws on a duplicate, so two old
                                                        // rows for the same tile set abort the migration.
                                                        data.Add(reader.GetString(0), record);
                                                    }
                                                }
                                            }

                                            foreach(var kvp in data)
                                            {
                                                // The histogram gets its own new Id, which the
                                                // TileSetResults row then refers to through
                                                // BseHistogram_Id, so the histogram insert must come
                                                // first.
                                                var newHistId = SQLiteHelper.GetNewGuid();
                                                var sql = $"INSERT INTO Histogram (Id, DataX, DataY) VALUES ({newHistId}, @c1, @c2 );";
                                                using (var command = c.CreateCommand())
                                                {
                                                    command.Transaction = t;
                                                    command.CommandText = sql;
                                                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.Binary){Value = kvp.Value.Histogram.DataX});
                                                    command.Parameters.Add(new SQLiteParameter("@c2", DbType.Binary){Value = kvp.Value.Histogram.DataY});
                                                    command.ExecuteNonQuery();
                                                }

                                                var newIdNow = SQLiteHelper.GetNewGuid();
                                                // The Ids, the quoted tile set key and the integer
                                                // threshold are concatenated into the statement text
                                                // rather than passed as parameters.
                                                var sql2 = "INSERT INTO TileSetResults (Id, TileSet_Id, PorosityThreshold, BseHistogram_Id) VALUES ( "
                                                               + newIdNow + ", "
                                                               + kvp.Key + ", "
                                                               + kvp.Value.PorosityThreshold + ", "
                                                               + newHistId + ");";

                                                using (var command = c.CreateCommand())
                                                {
                                                    command.Transaction = t;
                                                    command.CommandText = sql2;
                                                    command.ExecuteNonQuery();
                                                }
                                            }

                                            using (var command = c.CreateCommand())
                                            {
                                                command.Transaction = t;
                                                // The renamed table is dropped only after every row
                                                // has been copied into the new tables.
                                                command.CommandText = "DROP TABLE old_TileSetResults";
                                                command.ExecuteNonQuery();
                                            }
            });
        }

        /// <summary>
        /// Holds one old row's histogram and porosity threshold between the read pass and the write
        /// pass.
        /// </summary>
        private struct Horace
        {
            public Histogram Histogram { get; set; }
            public int PorosityThreshold { get; set; }
        }
    }
}
