/*
 * Moves the tile and position lookup for measured points out of MeasuredPoints into a table of its
 * own. It creates the table, indexes it, drops the matching index from MeasuredPoints, then copies
 * every existing point's coordinates and Id across.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using FluentMigrator;

    [Migration(201507101610)]
    public class CreateSpatialLookupTable : Migration
    {
        public override void Up()
        {
            // All five coordinate columns marked PrimaryKey form one composite key, so a tile set
            // holds at most one point per tile and position.
            Create.Table("MeasuredPointSpatialLookup").WithColumn("TileSetId").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("TileX").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("TileY").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("PositionX").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("PositionY").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("MeasuredPoint_Id").AsGuid();

            // Columns run Y before X for both tile and position, the same order as the index
            // dropped below.
            Create.Index().OnTable("MeasuredPointSpatialLookup").OnColumn("TileSetId")
                .Ascending().OnColumn("TileY").Ascending().OnColumn("TileX").Ascending().OnColumn("PositionY").Ascending()
                .OnColumn("PositionX").Ascending();


            Delete.Index("IX_XRayPositionRecords_TileSetId_TileY_TileX_PositionY_PositionX").OnTable("MeasuredPoints");

            // If two MeasuredPoints rows share all five coordinates, this copy breaks the
            // composite key and the insert fails.
            Execute.Sql(
                @"INSERT INTO MeasuredPointSpatialLookup (TileSetId, TileX, TileY, PositionX, PositionY, MeasuredPoint_Id) " +
                @"SELECT TileSetId, TileX, TileY, PositionX, PositionY, Id FROM MeasuredPoints;");

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
