/*
 * Sets a 0 to 23 range on Density and respaces six camel-case property names. It then hands the
 * connection and transaction to
 * FixTextGuidCertificationRecord.AddBinaryCertificationGuidIfNotExists.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201508311007)]
    public class DensityCertificationProperties : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql("UPDATE PropertyDescriptor SET MinRange = '0', MaxRange = '23' WHERE Name = 'Density';");
            
            // Lower-numbered migrations match 'DeadTime' and 'TotalCounts' by their old names;
            // they run first, so renaming here does not affect them, but later migrations must use
            // the spaced names.
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Detector angle' WHERE Name = 'DetectorAngle';");
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Acquisition date' WHERE Name = 'AcquisitionDate';");
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Beam current' WHERE Name = 'BeamCurrent';");
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Dead time' WHERE Name = 'DeadTime';");
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Total counts' WHERE Name = 'TotalCounts';");
            Execute.Sql("UPDATE PropertyDescriptor SET Name = 'Unique ID' WHERE Name = 'UniqueID';");
            
            Execute.WithConnection(FixTextGuidCertificationRecord.AddBinaryCertificationGuidIfNotExists);
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
