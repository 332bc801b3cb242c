/*
 * Creates a GrainProperty table that holds pixel count and area and references Grains by Id. It
 * also adds a nullable PixelCount column to ParticleProperty.
 */
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201812120840)]
    public class GrainProperties : MeltetraMigration
    {
        public override void Up()
        {
            IMeltetraSQLiteCreateTableSyntax grainProperty = MeltetraCreate.MeltetraTable("GrainProperty");
            grainProperty.WithColumn("Id").AsGuid().PrimaryKey();
            // Rule.Cascade makes a delete or a key update on a Grains row apply to the
            // GrainProperty rows that reference it.
            grainProperty.SQLiteForeignKey("fk_Grains", null, "Grains", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            grainProperty.WithColumn("PixelCount").AsDouble();
            grainProperty.WithColumn("AreaMicronsSq").AsDouble();

            Alter.Table("ParticleProperty")
                .AddColumn("PixelCount").AsDouble().Nullable();

        }
    }
}
