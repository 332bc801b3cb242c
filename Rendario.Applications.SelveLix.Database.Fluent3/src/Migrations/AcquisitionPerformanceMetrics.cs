/*
 * Creates the AcquisitionPerformance table, which holds per-tile timing figures (split, total,
 * first-pass and long-pass processing times), short- and long-count X-ray counts, and measurement
 * start and end times for a tile set. Each row hangs off TileSets through a foreign key with
 * cascade on delete and update, so removing or re-keying a tile set removes or updates its rows.
 * Down throws, so this migration cannot be rolled back.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202108111232)]
    public class AcquisitionPerformanceMetrics : Migration
    {
        public override void Up()
        {
            Create.Table("AcquisitionPerformance")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("TileSet_Id").AsGuid().NotNullable()
                    .ForeignKey("fk_TileSets", null, "TileSets", "Id")
                    .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("TileX").AsInt32().NotNullable()
                .WithColumn("TileY").AsInt32().NotNullable()
                .WithColumn("TotalSplitTime").AsDouble().NotNullable()
                .WithColumn("TotalProcessingTime").AsDouble().NotNullable()
                .WithColumn("FirstPassProcessingTime").AsDouble().NotNullable()
                .WithColumn("LongPassProcessingTime").AsDouble().NotNullable()
                .WithColumn("ShortCountXraysCount").AsInt32().NotNullable()
                .WithColumn("LongCountXraysCount").AsInt32().NotNullable()
                .WithColumn("MeasurementStartTime").AsDateTime().NotNullable()
                .WithColumn("MeasurementEndTime").AsDateTime().NotNullable()
                ;
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
