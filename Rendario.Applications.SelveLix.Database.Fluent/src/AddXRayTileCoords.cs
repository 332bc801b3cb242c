/*
 * Adds TileX and TileY to XRayRecords, set to zero on existing rows, and indexes records by tile
 * set, tile and position; its version orders it between InitialMigration and AddXRayMetaData.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201412171230)]
    public class AddXRayTileCoords : Migration
    {
        public override void Up()
        {
            Alter.Table("XRayRecords")
                .AddColumn("TileX").AsInt32()
                .SetExistingRowsTo(0)
                .AddColumn("TileY").AsInt32().SetExistingRowsTo(0);

            // As a composite index, it serves queries that filter on its leading columns, starting
            // with TileSetId.
            Create.Index()
                .OnTable("XRayRecords")
                .OnColumn("TileSetId").Ascending()
                .OnColumn("TileX").Ascending()
                .OnColumn("TileY").Ascending()
                .OnColumn("XCoord").Ascending()
                .OnColumn("YCoord").Ascending();
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
