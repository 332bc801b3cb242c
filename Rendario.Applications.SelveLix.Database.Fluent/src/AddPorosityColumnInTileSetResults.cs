/*
 * Adds a nullable float Porosity column to the TileSetResults table; Down throws
 * NotSupportedException, so this migration cannot be rolled back.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;

    using Rendario.Applications.SelveLix.Database.Fluent;

    using FluentMigrator;

    [Migration(201510300915)]
    public class AddPorosityColumnInTileSetResults : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotSupportedException();
        }

        public override void Up()
        {
            Alter.Table("TileSetResults").AddColumn("Porosity").AsFloat().Nullable();
        }
    }
}
