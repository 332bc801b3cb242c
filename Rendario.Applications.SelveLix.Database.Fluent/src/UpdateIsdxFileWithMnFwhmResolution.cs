/*
 * Copies the MnFWHMKeV value from the TileSets table into the X-ray file that belongs to the
 * database connection. Up runs a chain of checks before the assignment: there must be exactly one
 * tile set, a non-null value, and an existing file that opens. Any failed check returns quietly,
 * so the migration still succeeds with nothing changed.
 */
using FluentMigrator;
using Welteren.Utils.Common.Databases;
using System;
using System.Data;
using System.IO;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202006101432)]
    public class UpdateIsdxFileWithMnFwhmResolution: MeltetraMigration
    {
        private const string TileSetsTable = "TileSets";

        public override void Up()
        {
            Execute.WithConnection(delegate (IDbConnection c, IDbTransaction t)
            {
                this.SynchronizeIsdxMetadataWithTilesetTable(c, t);
            });
        }

        private bool DoesDatabaseContainOneTileSet(IDbConnection c, IDbTransaction t)
        {
            using (var call = c.CreateCommand())
            {
                call.Transaction = t;
                call.CommandText = $"Select count(*) from {TileSetsTable}";
                var value = call.ExecuteScalar();

                // SQLite returns count(*) as a 64-bit integer, hence the cast to long; zero tile
                // sets or several tile sets both give false.
                return ((long)value) == 1;
            }
        }

        private double? GetMnFwhmFromTilesetTable(IDbConnection c, IDbTransaction t)
        {
            using (var call = c.CreateCommand())
            {
                call.Transaction = t;
                call.CommandText = $"SELECT MnFWHMKeV FROM {TileSetsTable} LIMIT 1";

                object value = call.ExecuteScalar();
                // An empty table makes ExecuteScalar return null, and a NULL column makes it
                // return DBNull; both mean there is no value to copy.
                if (value == null || DBNull.Value.Equals(value))
                    return null;
                return Convert.ToDouble(value);
            }
        }

        private void SynchronizeIsdxMetadataWithTilesetTable(IDbConnection c, IDbTransaction t)
        {
            // With zero tile sets or several, there is no single value to copy, so the file is
            // left alone.
            if (!DoesDatabaseContainOneTileSet(c, t))
            {
                return;
            }

            var mnFwhmInKeV = GetMnFwhmFromTilesetTable(c, t);
            if (mnFwhmInKeV == null)
                return;

            string filepath = c.GetXrayFilenameForDbConnection();
            if (!File.Exists(filepath))
                return;

            using (QemScan.SampleMeasurement.XrayIO xrayIO = new QemScan.SampleMeasurement.XrayIO())
            {
                if (!xrayIO.OpenForReading(filepath))
                {
                    return;
                }
                // The stored double is narrowed to float for XrayIO.
                xrayIO.MnFwHmKv = (float)mnFwhmInKeV.Value;
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
