/*
 * Rebuilds MineralProperty by renaming the old table, creating the new one with the listed
 * columns, copying those columns across and dropping the renamed original. It then deletes the
 * Radioactivity descriptor and adds DefaultValue, MinRange and MaxRange columns to
 * PropertyDescriptor, giving Hardness a 0 to 10 range.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201508191432)]
    public class PropertyDescriptorFields : MeltetraMigration
    {
        public override void Up()
        {
            // Remove Hibernate Unique key column from the MineralProperty table
            #region New table to have the new changes
            
            Rename.Table("MineralProperty").To("old_MineralProperty");

            MeltetraCreate.MeltetraTable("MineralProperty")
                #region Table MineralProperty
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("ValueDouble").AsDouble().Nullable()
                .WithColumn("ValueText").AsString().Nullable()
                .WithColumn("ValueBoolean").AsBoolean().Nullable()
                .WithColumn("Mineral_Id").AsGuid().NotNullable().SQLiteForeignKey("fk_Mineral", "Mineral", "Id")
                .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("PropertyDescriptor_Id").AsGuid().NotNullable()
                .SQLiteForeignKey("fk_PropertyDescriptor", "PropertyDescriptor", "Id").OnDeleteOrUpdate(Rule.Cascade);
                #endregion

            // Row ids are kept, so anything holding a MineralProperty Id still finds its row; any
            // old column not listed here is lost with the old table.
            Execute.Sql(@"INSERT INTO MineralProperty (Id, ValueDouble, ValueText, ValueBoolean, Mineral_Id, PropertyDescriptor_Id)
                          SELECT Id, ValueDouble, ValueText, ValueBoolean, Mineral_Id, PropertyDescriptor_Id
                        FROM old_MineralProperty");

            #endregion

            #region Delete the old tables
            // Dropped only after the copy, since the copy reads from it.
            Delete.Table("old_MineralProperty");
            #endregion

            // Delete Radioactivity property
            Execute.Sql("DELETE FROM PropertyDescriptor WHERE Name = 'Radioactivity';");
            
            // Add new properties to Hardness
            Alter.Table("PropertyDescriptor")
                .AddColumn("DefaultValue").AsString().Nullable()
                .AddColumn("MinRange").AsDouble().Nullable()
                .AddColumn("MaxRange").AsDouble().Nullable();
            // Must follow the Alter above, since it writes the columns that statement adds;
            // FluentMigrator runs the queued expressions in order.
            Execute.Sql("UPDATE PropertyDescriptor SET IsCustom = '1', MinRange = '0', MaxRange = '10' , DefaultValue = '0' WHERE Name = 'Hardness';");

        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
