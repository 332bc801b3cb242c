/*
 * Inserts a 'Certification' PropertyDescriptor row with a fixed Id, unless a row of that name
 * already exists.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201509031500)]
    public class AddCertificationPropertyIfMissing : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The IsMetadata, DefaultValue, MinRange and MaxRange columns come from lower-numbered
            // migrations, which FluentMigrator applies first.
            Execute.Sql(@"
INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange)
SELECT '6371D28F-57AC-4F01-A49D-AD7E0A35C8BB', 'Certification', 1, '', 0, 0, 1, 0, null, null, null
WHERE NOT EXISTS (SELECT 1 FROM PropertyDescriptor WHERE Name = 'Certification');");
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
