/*
 * Adds a TileParticlesCount integer column to AcquisitionPerformance with default 0, so existing
 * rows read 0. Down drops the column again.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202411051500L)]
public sealed class AddNumberOfParticles : Migration
{
    public override void Up()
    {
        Alter.Table("AcquisitionPerformance").AddColumn("TileParticlesCount").AsInt32().WithDefaultValue(0);
    }

    public override void Down()
    {
        Delete.Column("TileParticlesCount").FromTable("AcquisitionPerformance");
    }
}
