/*
 * Creates a lookup table that maps a tile set and a rectangle of global region bounds to a
 * measured point id. It then indexes the five key columns in ascending order so lookups by tile
 * set and bounds can use the index.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;

    /// <summary>
    /// FluentMigrator applies migrations in ascending version order, so this one runs after version
    /// 201806191331, which adds the matching bounds columns to PixelClassifications.
    /// </summary>
    [Migration(201806191410)]
    public class AddMineralClassificationResultsToPixelClassificationTable : MeltetraMigration
    {
        public override void Up()
        {
            base.Up();

            // The five key columns together form one composite primary key, and MeasuredPoint_Id
            // is the only non-key column.
            MeltetraCreate.MeltetraTable("PixelClassificationSpatialLookup")
                .WithColumn("TileSetId").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("GlobalRepresentedRegionBounds_MinX").AsInt32().Nullable().PrimaryKey()
                .WithColumn("GlobalRepresentedRegionBounds_MaxX").AsInt32().Nullable().PrimaryKey()
                .WithColumn("GlobalRepresentedRegionBounds_MinY").AsInt32().Nullable().PrimaryKey()
                .WithColumn("GlobalRepresentedRegionBounds_MaxY").AsInt32().Nullable().PrimaryKey()
                .WithColumn("MeasuredPoint_Id").AsGuid();

            Create.Index().OnTable("PixelClassificationSpatialLookup")
                .OnColumn("TileSetId").Ascending()
                .OnColumn("GlobalRepresentedRegionBounds_MinX").Ascending()
                .OnColumn("GlobalRepresentedRegionBounds_MaxX").Ascending()
                .OnColumn("GlobalRepresentedRegionBounds_MinY").Ascending()
                .OnColumn("GlobalRepresentedRegionBounds_MaxY").Ascending();
        }
    }
}
