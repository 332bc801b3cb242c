/*
 * Migration 202412160900 adds an integer NonTargetParticlesAcquired column with default 0 to
 * AcquisitionPerformance. It also renames two particle-count columns.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202412160900)]
    public sealed class AddNonTargetParticlesColumn : Migration
    {
        public override void Up()
        {
            Alter.Table("AcquisitionPerformance")
                .AddColumn("NonTargetParticlesAcquired")
                .AsInt32()
                .WithDefaultValue(0);

            Rename.Column("TileParticlesCount")
                .OnTable("AcquisitionPerformance")
                .To("ParticlesAcquired");

            // Renames the column added by migration 202412061200, whose lower version number makes
            // it run first.
            Rename.Column("TileParticleCountWithoutBoundaries")
                .OnTable("AcquisitionPerformance")
                .To("ParticleCountForTermination");
        }

        /// <summary>
        /// Rollback drops only the added column and leaves both renames in place.
        /// </summary>
        public override void Down()
        {
            Delete.Column("NonTargetParticlesAcquired").FromTable("AcquisitionPerformance");
        }
    }
}
