/*
 * Adds a non-nullable string column UnclassifiedColour to Recipe; the default "#FFC000" supplies
 * the value NotNullable requires for existing rows. Down throws NotImplementedException.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201607211001)]
    public class AddUnclassifiedColour : MeltetraMigration
    {
        public override void Up()
        {
            Alter
                .Table("Recipe")
                .AddColumn("UnclassifiedColour")
                .AsString()
                .NotNullable()
                .WithDefaultValue("#FFC000");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
