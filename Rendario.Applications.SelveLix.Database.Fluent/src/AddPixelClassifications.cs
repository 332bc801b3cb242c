/*
 * Creates the PixelClassifications table through the Meltetra table builder when the migration
 * runs up. The table has a Guid Id primary key, a cascading foreign key to MeasuredPoints.Id, and
 * three double columns: AnalysisConfidence and TotalComposition are marked nullable, and CountRate
 * is not.
 */
using System;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201510011521)]
    public class AddPixelClassifications : MeltetraMigration
    {
        public override void Up()
        {
            IMeltetraSQLiteCreateTableSyntax pixelClassificationsSyntax = MeltetraCreate.MeltetraTable("PixelClassifications");
            pixelClassificationsSyntax.WithColumn("Id").AsGuid().PrimaryKey();
            pixelClassificationsSyntax.SQLiteForeignKey("fk_MeasuredPoint", null,
                    "MeasuredPoints", "Id").OnDeleteOrUpdate(System.Data.Rule.Cascade);
            pixelClassificationsSyntax.WithColumn("AnalysisConfidence")
                .AsDouble().Nullable();
            pixelClassificationsSyntax.WithColumn("CountRate").AsDouble();
            pixelClassificationsSyntax.WithColumn("TotalComposition")
                .AsDouble().Nullable();
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
