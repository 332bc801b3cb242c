/*
 * Adds a table storing particle-separation image-processing parameters, with each row tied to a
 * tile set. The foreign key cascades, so deleting or re-keying a tile set also removes or updates
 * its parameter rows.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202002171411)]
    public class ParticlesSeparationParams : MeltetraMigration
    {
        public override void Up()
        {
            var table = MeltetraCreate.MeltetraTable("ParticlesSeparationParametersEntry");
            table.WithColumn("Id").AsGuid().PrimaryKey();
            // Not nullable, so every parameter row must belong to a tile set.
            table.WithColumn("TileSet_Id").AsGuid().NotNullable();
            table.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
            // Column types differ between parameters: the threshold, h-minima and
            // distance-transform bounds are integers, the sigma values are single-precision
            // floats, and the rest are doubles.
            table.WithColumn("Threshold").AsInt32()
                .WithColumn("MinimumParticleSizePixel").AsDouble()
                .WithColumn("HMinima").AsInt32()
                .WithColumn("DistanceTransformationNormMin").AsInt32()
                .WithColumn("DistanceTransformationNormMax").AsInt32()
                .WithColumn("DetailEnhanceSigmaS").AsFloat()
                .WithColumn("DetailEnhanceSigmaR").AsFloat()
                .WithColumn("EdgePreserveSigmaS").AsFloat()
                .WithColumn("EdgePreserveSigmaR").AsFloat()
                .WithColumn("ScaleAbsScale").AsDouble()
                .WithColumn("ScaleAbsShift").AsDouble();         
        }
    }
}
