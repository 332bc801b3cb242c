/*
 * Creates the first schema: a TileSets table, and an XRayRecords table whose rows refer to a tile
 * set through TileSetId. Its type is the one MigratorProvider hands to Migrator and
 * MigrationChecker.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201411071400)]
    public class InitialMigration : Migration
    {
        public override void Up()
        {
            // Columns declared without Nullable() are created NOT NULL by FluentMigrator's
            // default.
            Create.Table("TileSets")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("BeamVoltageKeV").AsInt32().Nullable()
                .WithColumn("ChannelEnergyKeV").AsDouble().Nullable()
                .WithColumn("Channels").AsDouble();

            // TileSetId is a plain Guid column with no foreign key declared, so the database does
            // not check that the referenced tile set exists.
            Create.Table("XRayRecords")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("TileSetId").AsGuid()
                .WithColumn("XCoord").AsInt32()
                .WithColumn("YCoord").AsInt32()
                .WithColumn("CalibrationAbs").AsDouble()
                .WithColumn("CalibrationLin").AsDouble()
                .WithColumn("SigmaAbs").AsDouble()
                .WithColumn("SigmaLin").AsDouble()
                .WithColumn("RealTime").AsInt32()
                .WithColumn("LifeTime").AsInt32()
                .WithColumn("ChannelOffset").AsInt32()
                .WithColumn("ChannelData").AsBinary();
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
