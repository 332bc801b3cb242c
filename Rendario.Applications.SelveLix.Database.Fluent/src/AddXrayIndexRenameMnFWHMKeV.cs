/*
 * Renames the MnFWHM column of XRayRecords to MnFWHMKeV and adds a composite index, by rebuilding
 * the table rather than altering it in place. Up moves the existing table aside, creates a fresh
 * XRayRecords with the new column name, copies every row across in one SQL statement, drops the
 * old table, and only then builds the index on the new table. Down refuses to run, so this
 * migration cannot be rolled back.
 */
using System;
using System.Linq;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201503060900)]
    public class AddXrayIndexRenameMnFWHMKeV : Migration
    {
        public override void Up()
        {
            // The rename must come first: it frees the XRayRecords name for the new table while
            // keeping the old rows readable for the copy below.
            Rename.Table("XRayRecords").To("Old_XRayRecords");
            Create.Table("XRayRecords")
                                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                                .WithColumn("TileSetId").AsGuid().NotNullable()
                                .WithColumn("TileX").AsInt32().NotNullable()
                                .WithColumn("TileY").AsInt32().NotNullable()
                                .WithColumn("PositionX").AsInt32().NotNullable()
                                .WithColumn("PositionY").AsInt32().NotNullable()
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
                                .WithColumn("SigmaLin").AsDouble().Nullable()
                                ;

            // The INSERT has no column list, so values map by position: the SELECT order must
            // match the column order created above, which is how the old MnFWHM value lands in
            // MnFWHMKeV.
            Execute.Sql(@"INSERT INTO XRayRecords
                  SELECT Id, TileSetId, TileX, TileY, PositionX, PositionY, XRayDetectorModel, EnergyPerChannelKeV,
                  ZeroChannel, ChannelData, RealTime, LiveTime, MnFWHM, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin 
                  FROM Old_XRayRecords");

            // Dropped only after the copy, since the old table is the sole source of the rows.
            Delete.Table("Old_XRayRecords");

            // Created on the rebuilt table, so no index is lost when the old one is dropped;
            // column order is TileSetId, TileY, TileX, PositionY, PositionX.
            Create.Index().OnTable("XRayRecords")
                    .OnColumn("TileSetId").Ascending()
                    .OnColumn("TileY").Ascending()
                    .OnColumn("TileX").Ascending()
                    .OnColumn("PositionY").Ascending()
                    .OnColumn("PositionX").Ascending();

        }

        public override void Down()
        {
            throw new NotSupportedException();
        }

    }

}
