/*
 * For both reference spectra tables, renames four columns, fills the renamed
 * ZeroPeakEnergyOffsetKeV column where it is still null, and adds a nullable MnFWHMKv column. The
 * renames must run first because the UPDATE refers to the new column name.
 */
using System;

using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202006031408)]
    public class StoreElementSpectraEnergyResolution : MeltetraMigration
    {
        private const string MineralReferenceSpectra = "MineralReferenceSpectra";
        private const string ElementReferenceSpectra = "ElementReferenceSpectra";

        public override void Up()
        {
            var tableNames = new string[] { MineralReferenceSpectra, ElementReferenceSpectra };

            foreach (var tableName in tableNames)
            {
                Execute.Sql(RawSqlMigrations.RenameColumnOnTable(tableName, "CalibrationAbs", "ZeroPeakEnergyOffsetKeV"));
                Execute.Sql(RawSqlMigrations.RenameColumnOnTable(tableName, "SigmaAbs", "unused1"));
                Execute.Sql(RawSqlMigrations.RenameColumnOnTable(tableName, "SigmaLin", "unused2"));
                Execute.Sql(RawSqlMigrations.RenameColumnOnTable(tableName, "CuCountRate", "unused3"));

                // Rows that already had a value in the renamed CalibrationAbs column keep it; for
                // example, ZeroPeakChannelOffset 20 with EnergyPerChannelKeV 0.01 gives -0.2.
                string execZeroPeakQuery = $"UPDATE {tableName} SET ZeroPeakEnergyOffsetKeV = (-ZeroPeakChannelOffset*EnergyPerChannelKeV) WHERE ZeroPeakEnergyOffsetKeV is null";
                Execute.Sql(execZeroPeakQuery);

                Alter.Table(tableName)
                    .AddColumn("MnFWHMKv").AsDouble().Nullable().WithDefaultValue(null);
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
