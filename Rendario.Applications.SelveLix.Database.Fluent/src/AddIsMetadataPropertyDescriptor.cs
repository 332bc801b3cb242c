/*
 * Adds a boolean IsMetadata flag to PropertyDescriptor and sets it on the three named properties.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201508061214)]
    public class AddIsMetadataPropertyDescriptor :MeltetraMigration
    {
        public override void Up()
        {
            // The false default fills existing rows, which the NOT NULL column requires.
            Alter.Table("PropertyDescriptor").AddColumn("IsMetadata").AsBoolean().NotNullable().WithDefaultValue(false);

            Execute.Sql("UPDATE PropertyDescriptor SET IsMetadata = '1' WHERE Id in (SELECT Id FROM PropertyDescriptor WHERE Name = 'TotalCounts' OR Name = 'DeadTime' OR Name = 'Mn FWHM');");
        }
        
        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
