/*
 * Moves the detector model and Mn FWHM values from X-ray records up to their tile sets, then
 * rebuilds XRayRecords without those two columns. The tile-set values are filled first, while the
 * old columns still exist. The rebuild renames the old table, creates the new one, copies the rows
 * across and drops the old one, so these steps must run in this order. Rolling back throws.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;

    [Migration(201504231546)]
    public class SeparateTilesetMeasurementParams : Migration
    {
        public override void Up()
        {
            Alter.Table("TileSets")
                .AddColumn("XRayDetectorModel").AsString().Nullable()
                .AddColumn("MnFWHMKeV").AsDouble().Nullable();

            // Each tile set takes both values from one record, reached through the Id shared by
            // position and X-ray rows. With no ORDER BY, which record is chosen is unspecified,
            // and a tile set with no records keeps NULL.
            Execute.Sql(@"UPDATE TileSets
                          SET XRayDetectorModel = 
                              (SELECT XrayRecords.XRayDetectorModel FROM XrayRecords INNER JOIN XrayPositionRecords on XrayRecords.id = XrayPositionRecords.id WHERE XrayPositionRecords.tilesetid = TileSets.id LIMIT 1),
                              MnFWHMKeV =
                              (SELECT XrayRecords.MnFWHMKeV FROM XrayRecords INNER JOIN XrayPositionRecords on XrayRecords.id = XrayPositionRecords.id WHERE XrayPositionRecords.tilesetid = TileSets.id LIMIT 1)
                        ");

            Rename.Table("XrayRecords").To("XrayRecordsOld");
            
            Create.Table("XRayRecords")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("EnergyPerChannelKeV").AsDouble().NotNullable()
                .WithColumn("ZeroChannel").AsInt32().NotNullable()
                .WithColumn("ChannelData").AsBinary().NotNullable()
                .WithColumn("RealTime").AsDouble().Nullable()
                .WithColumn("LiveTime").AsDouble().Nullable()
                .WithColumn("CuCountRate").AsDouble().Nullable()
                .WithColumn("CalibrationAbs").AsDouble().Nullable()
                .WithColumn("SigmaAbs").AsDouble().Nullable()
                .WithColumn("SigmaLin").AsDouble().Nullable();

            // The INSERT has no column list, so the SELECT order must match the new table's column
            // order exactly.
            Execute.Sql(@"INSERT INTO XrayRecords
                          SELECT Id,
                               EnergyPerChannelKeV,
                               ZeroChannel,
                               ChannelData,
                               RealTime,
                               LiveTime,
                               CuCountRate,
                               CalibrationAbs,
                               SigmaAbs,
                               SigmaLin
                        FROM XrayRecordsOld");

            Delete.Table("XrayRecordsOld");
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
