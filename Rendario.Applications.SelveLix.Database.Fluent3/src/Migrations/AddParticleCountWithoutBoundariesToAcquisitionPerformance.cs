/*
 * Migration 202412061200 adds the integer TileParticleCountWithoutBoundaries to
 * AcquisitionPerformance, and rollback drops it.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202412061200)]
    public sealed class AddParticleCountWithoutBoundariesToAcquisitionPerformance : Migration
    {
        public override void Up()
        {
            // Existing rows receive 0 from the default.
            Alter.Table("AcquisitionPerformance")
                .AddColumn("TileParticleCountWithoutBoundaries")
                .AsInt32()
                .WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Column("TileParticleCountWithoutBoundaries").FromTable("AcquisitionPerformance");
        }
    }
}
