/*
 * Splits tile and position columns out of XRayRecords into a new XrayPositionRecords table,
 * rebuilds XRayRecords with only spectrum and measurement columns, and adds an empty
 * ElementalClassificationRecords table. Its version number is the lowest of the three here, so
 * FluentMigrator applies it before the index and before the later split of measurement parameters.
 * Both of those depend on the position table this migration creates. Rolling back throws.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;

    [Migration(201504161457)]
    public class SeparateXrayPosition : Migration
    {
        public override void Up()
        {
            Create.Table("XrayPositionRecords")
                    .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                    .WithColumn("TileSetId").AsGuid().NotNullable()
                    .WithColumn("TileX").AsInt32().NotNullable()
                    .WithColumn("TileY").AsInt32().NotNullable()
                    .WithColumn("PositionX").AsInt32().NotNullable()
                    .WithColumn("PositionY").AsInt32().NotNullable()
                    .WithColumn("RepresentedRegionMask").AsBinary().Nullable()
                    .WithColumn("RepresentedRegionBounds_MinX").AsInt32().Nullable()
                    .WithColumn("RepresentedRegionBounds_MaxX").AsInt32().Nullable()
                    .WithColumn("RepresentedRegionBounds_MinY").AsInt32().Nullable()
                    .WithColumn("RepresentedRegionBounds_MaxY").AsInt32().Nullable();
            
            // Each position row reuses its X-ray record's Id, which gives a one-to-one link by Id
            // that the later migration joins on.
            Execute.Sql(@"INSERT INTO XrayPositionRecords
                          SELECT Id, TileSetId, TileX, TileY, PositionX, PositionY, 
                                 RepresentedRegionMask, RepresentedRegionBounds_MinX, 
                                 RepresentedRegionBounds_MaxX, RepresentedRegionBounds_MinY, 
                                 RepresentedRegionBounds_MaxY
                          FROM XrayRecords");

            // Renaming frees the name so the narrower table can be created under it, while the old
            // rows stay readable for the copy below.
            Rename.Table("XrayRecords").To("XrayRecordsOld");

            // XRayDetectorModel is NOT NULL here, so the copy requires every old row to have a
            // detector model.
            Create.Table("XRayRecords")
                    .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                    .WithColumn("XRayDetectorModel").AsString().NotNullable()
                    .WithColumn("EnergyPerChannelKeV").AsDouble().NotNullable()
                    .WithColumn("ZeroChannel").AsInt32().NotNullable()
                    .WithColumn("ChannelData").AsBinary().NotNullable()
                    .WithColumn("RealTime").AsDouble().Nullable()
                    .WithColumn("LiveTime").AsDouble().Nullable()
                    .WithColumn("MnFWHMKeV").AsDouble().Nullable()
                    .WithColumn("CuCountRate").AsDouble().Nullable()
                    .WithColumn("CalibrationAbs").AsDouble().Nullable()
                    .WithColumn("SigmaAbs").AsDouble().Nullable()
                    .WithColumn("SigmaLin").AsDouble().Nullable();

            // There is no column list, so the SELECT order must line up with the column order
            // declared above.
            Execute.Sql(@"INSERT INTO XrayRecords
                          SELECT Id,
                               XRayDetectorModel,
                               EnergyPerChannelKeV,
                               ZeroChannel,
                               ChannelData,
                               RealTime,
                               LiveTime,
                               MnFWHMKeV,
                               CuCountRate,
                               CalibrationAbs,
                               SigmaAbs,
                               SigmaLin
                        FROM XrayRecordsOld");

            // Dropped only after the copy, since it is the copy's source.
            Delete.Table("XrayRecordsOld");

            // Both Id and Element are marked PrimaryKey, so together they form a composite key
            // allowing one row per element for each Id.
            Create.Table("ElementalClassificationRecords")
                    .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                    .WithColumn("Element").AsInt16().Nullable().PrimaryKey()
                    .WithColumn("Concentration").AsDouble().Nullable();
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
