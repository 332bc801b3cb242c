/*
 * Rebuilds the ColorPaletteCategoryAssociation and SpectrumProperty tables so that their foreign
 * keys cascade. For each table it creates a copy under a New suffix that carries the cascading
 * keys, then moves every row across with INSERT ... SELECT. Only after both copies are filled does
 * it delete the originals and rename the copies back to the original names. The order matters:
 * dropping an original before its rows are copied would lose them, and the final renames leave
 * both tables under the names they had before.
 */
using System;
using System.Data;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using String = System.String;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201601211741)] //21-01-2016-1741 hours, time of migration commit.
    /// <summary>
    /// This Migration redefines SpectrumProperty and ColorPaletteCategoryAssociation tables, copies data from
    /// old tables to new and finally renames new tables. SQLite doesnt support conditional foreign cascade actions
    /// so it is necessary to redefine tables instead of simple ALTER TABLE command.
    /// </summary>
    public class ForeignKeysOnDeleteUpdateCascade : MeltetraMigration
    {
        public override void Up()
        {           
            // The temporary name must not already exist in the database, or creating the table
            // fails before any data is moved.
            String tempColorPalTableName = "ColorPaletteCategoryAssociationNew";
            IMeltetraSQLiteCreateTableSyntax ccc = MeltetraCreate.MeltetraTable(tempColorPalTableName);
            ccc.WithColumn("Id").AsGuid().NotNullable().PrimaryKey();
            ccc.WithColumn("Color").AsString().NotNullable();
            ccc.WithColumn("Palette_Id").AsGuid().NotNullable();
            ccc.SQLiteForeignKey("fk_Palette", null, "Palette", "Id").OnDeleteOrUpdate(Rule.Cascade);
            ccc.WithColumn("Category_Id").AsGuid().NotNullable();
            ccc.SQLiteForeignKey("fk_Category", null, "Category", "Id").OnDeleteOrUpdate(Rule.Cascade);
            // The column list is written out on both sides, so each value lands in the matching
            // column whatever the physical column order of the old table.
            Execute.Sql("INSERT INTO " + tempColorPalTableName + " (Id, Color, Palette_Id, Category_Id ) SELECT Id, Color, Palette_Id, Category_Id FROM ColorPaletteCategoryAssociation");

            String tempSpectrumPropertyTableName = "SpectrumPropertyNew";
            IMeltetraSQLiteCreateTableSyntax crr = MeltetraCreate.MeltetraTable(tempSpectrumPropertyTableName);
            crr.WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("ValueDouble").AsDouble().Nullable()
                .WithColumn("ValueText").AsString().Nullable()
                .WithColumn("ValueBoolean").AsBoolean().Nullable()
                .WithColumn("IsOptional").AsBoolean().Nullable()
                .WithColumn("Spectrum_Id").AsGuid().NotNullable();
            crr.SQLiteForeignKey("fk_MineralReferenceSpectra", null, "MineralReferenceSpectra", "Id").OnDeleteOrUpdate(Rule.Cascade);            
            crr.WithColumn("PropertyDescriptor_Id").AsGuid().NotNullable();
            crr.SQLiteForeignKey("fk_PropertyDescriptor", null, "PropertyDescriptor", "Id").OnDeleteOrUpdate(Rule.Cascade);
            // IsOptional is not in the copied column list, so it is NULL in every copied row.
            Execute.Sql("INSERT INTO " + tempSpectrumPropertyTableName + " (Id, ValueDouble, ValueText, ValueBoolean, Spectrum_Id, PropertyDescriptor_Id) SELECT Id, ValueDouble, ValueText, ValueBoolean, Spectrum_Id, PropertyDescriptor_Id FROM SpectrumProperty");

            // These deletes run after both copies, so the New tables hold the only remaining copy
            // of the rows from here on.
            Delete.Table("ColorPaletteCategoryAssociation");
            Delete.Table("SpectrumProperty");

            Rename.Table(tempColorPalTableName).To("ColorPaletteCategoryAssociation");
            Rename.Table(tempSpectrumPropertyTableName).To("SpectrumProperty");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }       
    }
}
