/*
 * Rebuilds the SpectrumProperty table under a temporary name with foreign keys to
 * MineralReferenceSpectra (cascading on delete or update) and PropertyDescriptor, copies every row
 * into it, drops the old table and renames the new one into its place. It then marks the Source
 * and Remarks property descriptors as optional. The steps must run in this order, since the copy
 * reads the old table before it is dropped.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201601261130)]
    public class SetSourceRemarksAsOptionalProperties : MeltetraMigration
    {
        public override void Up()
        {

            // A separate name lets the new table exist beside the old one until the rows are
            // copied.
            string NEW_SPECTRUM_PROPERTY_TABLE_NAME = @"SpectrumPropertyNew";

            var table1 = MeltetraCreate
                .MeltetraTable(NEW_SPECTRUM_PROPERTY_TABLE_NAME);
            table1
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("ValueDouble").AsDouble().Nullable()
                .WithColumn("ValueText").AsString().Nullable()
                .WithColumn("ValueBoolean").AsBoolean().Nullable()
                .WithColumn("Spectrum_Id").AsGuid().NotNullable()
                ;
            table1.SQLiteForeignKey(@"fk_MineralReferenceSpectra", null, "MineralReferenceSpectra", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            table1.WithColumn("PropertyDescriptor_Id")
                .AsGuid()
                .NotNullable()
                ;

            table1.SQLiteForeignKey(@"fk_PropertyDescriptor", null, "PropertyDescriptor", "Id");

            // The column lists match one to one, so each row keeps its Id and both references.
            Execute.Sql(@"INSERT INTO " + NEW_SPECTRUM_PROPERTY_TABLE_NAME + 
                @" (Id, ValueDouble, ValueText, ValueBoolean, Spectrum_Id, PropertyDescriptor_Id ) SELECT Id, ValueDouble, ValueText, ValueBoolean, Spectrum_Id, PropertyDescriptor_Id FROM SpectrumProperty");
            Delete.Table(@"SpectrumProperty");
            Rename.Table(NEW_SPECTRUM_PROPERTY_TABLE_NAME).To(@"SpectrumProperty");

            // Only descriptors whose Name matches exactly are changed; if none match, nothing
            // changes.
            Execute.Sql(@"UPDATE PropertyDescriptor SET IsOptional = '1' WHERE Name = 'Source';");
            Execute.Sql(@"UPDATE PropertyDescriptor SET IsOptional = '1' WHERE Name = 'Remarks';");
        }

    }

}
