/*
 * Adds one composite ascending index on XRayPositionRecords; rolling back throws
 * NotSupportedException.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;

    [Migration(201504211110)]
    public class AddIndexToPositionTable : Migration
    {
        public override void Up()
        {
            // Column order sets what the index can serve: lookups by TileSetId alone, or narrowed
            // further by tile and then by position.
            Create.Index()
                  .OnTable("XRayPositionRecords")
                  .OnColumn("TileSetId").Ascending()
                  .OnColumn("TileY").Ascending()
                  .OnColumn("TileX").Ascending()
                  .OnColumn("PositionY").Ascending()
                  .OnColumn("PositionX").Ascending();
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
