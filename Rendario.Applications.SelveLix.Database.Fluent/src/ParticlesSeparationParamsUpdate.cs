/*
 * Replaces ParticlesSeparationParametersEntry with a new schema by dropping and recreating it. Any
 * rows it held are discarded.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202106070155)]
    public class ParticlesSeparationParamsUpdate : MeltetraMigration
    {
        public override void Up()
        {
            Delete.Table("ParticlesSeparationParametersEntry");

            // Each entry references a tileset, and the cascade rule deletes or updates entries
            // together with their tileset.
            MeltetraCreate                
                .MeltetraTable("ParticlesSeparationParametersEntry")
                .WithColumn("Id").AsGuid().PrimaryKey()
                .WithColumn("TileSet_Id").AsGuid().NotNullable()
                .SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(System.Data.Rule.Cascade)
                .WithColumn("LowerThreshold").AsInt32()
                .WithColumn("UpperThreshold").AsInt32()
                .WithColumn("MinimumParticleSizePixel").AsDouble()
                .WithColumn("ExtraParams").AsString();
                
        }
    }
}
