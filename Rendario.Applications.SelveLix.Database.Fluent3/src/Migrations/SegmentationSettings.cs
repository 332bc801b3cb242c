/*
 * Creates SegmentationSettings, keyed by Guid and tied to a tile set. Its foreign key cascades, so
 * deleting a tile set removes its rows and changing a tile set's Id updates them. Every row needs
 * particle and grain split algorithm names and the full settings stored as an XML string.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202112101213)]
    public class SegmentationSettings: Migration
    {
        public override void Up()
        {
            Create.Table("SegmentationSettings")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("TileSet_Id").AsGuid().NotNullable().ForeignKey("fk_TileSets","TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("ParticleSplitAlgorithm").AsString().NotNullable()
                .WithColumn("GrainSplitAlgorithm").AsString().NotNullable()
                .WithColumn("SegmentationSettingsXmlString").AsString().NotNullable();
        }

        public override void Down()
        {
        }

    }
}
