/*
 * Clears ModalMinRecords, adds two non-null columns to it, inserts one Mineral row keyed by the
 * unclassified mineral id, and raises MaxRange from 255 to 256 for the BSE and CountRate property
 * descriptors. The steps are queued in Up and run in that order, with the raw insert sharing the
 * migration's transaction.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201610111221)]
    public class AddHistogramToModalMin : MeltetraMigration
    {
        public override void Up()
        {
            // Deleting rows as query will fail due to missing columns
            Execute.Sql("DELETE FROM ModalMinRecords");

            // SQLite only lets ALTER TABLE add a NOT NULL column when that column has a non-null
            // default, so both new columns carry one.
            Alter.Table("ModalMinRecords")
                .AddColumn("BseHistogramId")
                .AsGuid()
                .NotNullable()
                .WithDefaultValue(Guid.Empty);

            Alter.Table("ModalMinRecords")
                .AddColumn("BrightestDominantPixel")
                .AsDouble()
                .NotNullable()
                .WithDefaultValue(0);

            Execute.WithConnection((c, t) =>
                                   {
                                       // VALUES without a column list fills Mineral's columns by
                                       // position, so the table must have exactly three columns at
                                       // this point.
                                       var insertCommand = @"INSERT INTO Mineral
                                                 VALUES (@Id, 0, -1)";
                                       // Create command
                                       using (var cmd = c.CreateCommand())
                                       {
                                           // Enlisting the command in the migration transaction
                                           // makes the insert commit or roll back together with
                                           // the schema changes.
                                           cmd.Transaction = t;
                                           cmd.CommandText = insertCommand;
                                           cmd.Parameters.Add(new SQLiteParameter
                                           {
                                               ParameterName = "@Id",
                                               DbType = DbType.Guid,
                                               Value = MineralId.Unclassified.AsGuid
                                           });
                                           cmd.ExecuteNonQuery();
                                       }
                                   });

            // Fix max range for BSE and CountRate (values can reach 255)
            Execute.Sql(@"UPDATE PropertyDescriptor
                  SET MaxRange = 256
                  WHERE MaxRange = 255
                  AND Name IN ('BSE', 'CountRate');");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
