/*
 * Adds two required integer columns, Range1Type and Range2Type, to both Recipe and
 * TileSetProperties, with identical definitions on each table; rolling the migration back throws.
 */
using System;
using FluentMigrator;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Announcers;
using FluentMigrator.Runner.Initialization;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201610251456)]
    public class AddBseRangeTypes : MeltetraMigration
    {
        public override void Up()
        {
            // Existing rows get the defaults, cast from RecipeRangeType to int, so the stored
            // numbers depend on that enum's member values; Range1Type and Range2Type get different
            // defaults.
            Alter.Table("Recipe").AddColumn("Range1Type").AsInt32().NotNullable().WithDefaultValue(
                (int) RecipeRangeType.PersistentMineral).AddColumn("Range2Type").AsInt32().NotNullable().
                WithDefaultValue((int) RecipeRangeType.CustomCompound);


            Alter.Table("TileSetProperties").AddColumn("Range1Type").AsInt32().NotNullable().WithDefaultValue(
                (int)RecipeRangeType.PersistentMineral).AddColumn("Range2Type").AsInt32().NotNullable().
                WithDefaultValue((int)RecipeRangeType.CustomCompound);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
