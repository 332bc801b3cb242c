/*
 * Moves each tile set's porosity threshold out of TileSetProperties into a new
 * TileSets.PorosityThreshold column. It then drops six Recipe columns and the TileSetProperties
 * table. The order matters: thresholds are read into memory first, because the source table is
 * dropped last, and the new column must exist before the updates write to it.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202404170805)]
    public sealed class RemoveTileSetProperties : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.WithConnection((connection, transaction) =>
            {

                // The thresholds are held in memory, keyed by TileSetProperties.Id, which is used
                // as the TileSets Id in the updates.
                var porosityThresholds = GetPorosityThresholds(connection, transaction);

                AddPorosityThresholdColumnToTileSets(connection, transaction);
                // Tile sets with no entry in the map keep a NULL PorosityThreshold.
                InsertPorosityThresholdsIntoTileSets(connection, transaction, porosityThresholds);
                RemoveBseRangeColumns(connection, transaction);
                RemoveTileSetPropertiesTable(connection, transaction);

            });
        }

        private void RemoveTileSetPropertiesTable(IDbConnection connection, IDbTransaction transaction)
        {
            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            // This is the last step, so the data read at the start is no longer needed.
            cmd.CommandText = "DROP TABLE TileSetProperties;";
            cmd.ExecuteNonQuery();
        }

        private void RemoveBseRangeColumns(IDbConnection connection, IDbTransaction transaction)
        {
            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            // Six statements sit in one command text, joined by semicolons, and run through a
            // single ExecuteNonQuery.
            cmd.CommandText = "ALTER TABLE Recipe DROP COLUMN PorosityColour;" +
                "ALTER TABLE Recipe DROP COLUMN OrganicsColour;" +
                "ALTER TABLE Recipe DROP COLUMN PorosityDensity;" +
                "ALTER TABLE Recipe DROP COLUMN OrganicsDensity;" +
                "ALTER TABLE Recipe DROP COLUMN Range1Type;" +
                "ALTER TABLE Recipe DROP COLUMN Range2Type;";

            cmd.ExecuteNonQuery();

        }

        private void InsertPorosityThresholdsIntoTileSets(IDbConnection connection,
            IDbTransaction transaction,
            Dictionary<Guid, int> porosityThresholds)
        {

            
            // One UPDATE per tile set, all inside the migration's transaction. An Id that matches
            // no TileSets row updates nothing.
            foreach (var porosityThresholdPerTileSet in porosityThresholds)
            {
                
                var sqlCommand = $@"UPDATE TileSets SET PorosityThreshold = @PorosityThreshold WHERE Id=@TileSetId";

                using var cmd = connection.CreateCommand();
                cmd.Transaction = transaction;
                cmd.CommandText = sqlCommand;
                cmd.Parameters.Add(new SQLiteParameter("@PorosityThreshold", DbType.Int32) { Value = porosityThresholdPerTileSet.Value });
                cmd.Parameters.Add(new SQLiteParameter("@TileSetId", DbType.Guid) {Value = porosityThresholdPerTileSet.Key });
                cmd.ExecuteNonQuery();


            }
        }

        private void AddPorosityThresholdColumnToTileSets(IDbConnection connection, IDbTransaction transaction)
        {
            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            // The column is added as a plain nullable INTEGER, so existing rows start as NULL
            // until the updates fill them.
            cmd.CommandText = $@"ALTER TABLE TileSets ADD PorosityThreshold INTEGER;";
            cmd.ExecuteNonQuery();
        }

        private Dictionary<Guid, int> GetPorosityThresholds(IDbConnection connection, IDbTransaction transaction)
        {
            // Columns by index are 0 Id, 1 Range1Type, 2 Range2Type, 3 PorosityThreshold and 4
            // OrganicsThreshold. The checks below read by position, so the column order must stay
            // as written.
            var commandText = "SELECT Id, Range1Type, Range2Type, PorosityThreshold, OrganicsThreshold FROM TileSetProperties";

            var porosityThresholds = new Dictionary<Guid, int>();
            using var cmd = connection.CreateCommand();
            cmd.CommandText = commandText;
            cmd.Transaction = transaction;
            using IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                //RangeType = 0 ==> In
                //RangeType = 1 ==> Out
                //RangeType = 2 ==> Porosity
                //RangeType = 3 ==> Organics


                int? threshold = null;
                //Is Porosity our first range?
                if (reader.GetInt32(1) == 2)
                {
                    // A Porosity range takes priority over In/Out ranges. The first range's value
                    // is read from index 3.
                    threshold = reader.GetInt32(3);
                }//is Porosity our second range?
                else if (reader.GetInt32(2) == 2)
                {
                    // A second-range match reads index 4, the OrganicsThreshold column. For
                    // example, Range1Type 3 and Range2Type 2 take OrganicsThreshold.
                    threshold = reader.GetInt32(4);
                }//Is In or Out our first range?
                else if (reader.GetInt32(1) == 0 || reader.GetInt32(1) == 1)
                {
                    // This branch is reached only when neither range is Porosity. An In or Out
                    // first range then wins over the second.
                    threshold = reader.GetInt32(3);
                }//Is In or Out our second range?
                else if (reader.GetInt32(2) == 0 || reader.GetInt32(2) == 1)
                {
                    threshold = reader.GetInt32(4);
                }

                // If both range types are 3 (Organics) or any other value not covered, no entry is
                // added for that row.
                if (threshold != null)
                {
                    porosityThresholds.Add(reader.GetGuid(0), threshold.Value);
                }
            }
            return porosityThresholds;

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
