/*
 * Replaces the AcquisitionPerformance table with a freshly defined one. Each row records one
 * tile's processing timings, x-ray counts and measurement start and end times for a tile set. The
 * foreign key to TileSets cascades deletes and updates, so removing a tile set removes its rows.
 * Down is empty, so a rollback leaves the new table in place.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202109240933)]
    public class AcquisitionPerformanceUpdate: Migration
    {
        public override void Up()
        {
            // The table is dropped, not altered, so any rows it held are lost.
            Delete.Table("AcquisitionPerformance");
            Create.Table("AcquisitionPerformance")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("TileSet_Id").AsGuid().NotNullable().ForeignKey("fk_TileSets","TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("TileX").AsInt32().NotNullable()
                .WithColumn("TileY").AsInt32().NotNullable()
                .WithColumn("ParticleSplitTime").AsDouble().NotNullable()
                .WithColumn("GrainProcessTime").AsDouble().NotNullable()
                .WithColumn("FirstPassProcessingTime").AsDouble().NotNullable()
                .WithColumn("LongPassProcessingTime").AsDouble().NotNullable()
                .WithColumn("ShortCountXraysCount").AsInt32().NotNullable()
                .WithColumn("LongCountXraysCount").AsInt32().NotNullable()
                .WithColumn("MeasurementStartTime").AsDateTime().NotNullable()
                .WithColumn("MeasurementEndTime").AsDateTime().NotNullable();
        }

        public override void Down()
        {
        }
    }
}
