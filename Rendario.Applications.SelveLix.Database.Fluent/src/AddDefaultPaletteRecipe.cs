/*
 * Points every Recipe row's CategoryPalette_Id at the palette named 'Default' by running one raw
 * update on the migration's own connection. Its higher version number orders it after
 * UpdateRecipePalettesColumns, which creates that column.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Data;
    using FluentMigrator;

    [Migration(201507101530)]
    public class AddDefaultPaletteRecipe : MeltetraMigration
    {
        public override void Up()
        {
            // No WHERE clause, so every recipe is overwritten; if no palette is named 'Default',
            // the subquery yields NULL.
            string updateCmd  = @"update Recipe set CategoryPalette_Id = (SELECT Id FROM Palette WHERE Name = 'Default')";
            Execute.WithConnection(
                (conn, tran) =>
                {
                    using (IDbCommand command = conn.CreateCommand())
                    {
                        // Binding the command to the migration's transaction keeps the update in
                        // the same unit of work.
                        command.Transaction = tran;

                        command.CommandText = updateCmd;
                        command.ExecuteNonQuery();
                    }
                });
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
