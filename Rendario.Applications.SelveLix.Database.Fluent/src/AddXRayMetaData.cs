/*
 * Adds detector-model and MnFWHM columns to XRayRecords, filling existing rows with an empty
 * string and zero, and rebuilds TileSets so it keeps only Id and BeamVoltageKeV.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201501080951)]
    public class AddXRayMetaData : Migration
    {
        public override void Up()
        {
            Alter.Table("XRayRecords")
                .AddColumn("XRayDetectorModel").AsString().SetExistingRowsTo(string.Empty)
                .AddColumn("MnFWHM").AsDouble().SetExistingRowsTo(0f);

            // Renaming first keeps the old rows available as the copy source until the new table
            // has been filled.
            Rename.Table("TileSets").To("Old_TileSets");
            Create.Table("TileSets")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("BeamVoltageKeV").AsInt32().Nullable();
            // The INSERT names no target columns, so the SELECT order must match the new table's
            // column order.
            Execute.Sql(
                @"
                        INSERT INTO TileSets
                        SELECT Id, BeamVoltageKeV
                        FROM Old_TileSets
                        ");
            Delete.Table("Old_TileSets");
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
