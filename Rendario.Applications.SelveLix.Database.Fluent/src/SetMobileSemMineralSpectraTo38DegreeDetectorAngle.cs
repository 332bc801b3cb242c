/*
 * Writes an X-ray detector angle for the Mobile SEM into the detector-angle property of each
 * mineral reference spectrum recorded for the Mobile SEM model. The angle is looked up once,
 * before any database work starts. A single parameterised UPDATE then runs on the migration's own
 * connection and transaction.
 */
using System;
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201511201402)] //20-11-2015-1402 Time of Migration commit.
    public class SetMobileSemMineralSpectraTo38DegreeDetectorAngle : MeltetraMigration
    {
        private static readonly Guid DetectorAnglePropertyDescriptorGuid = Guid.Parse("086AF9C6-B749-4CE1-B110-AC78C796E470");
        public override void Up()
        {
            double xrayDetectorAngle = EdsGeometry.GetXrayDetectorAngleBackup(DeviceNameMangler.GetSemName("Mobile SEM"));

            String updateMobileSemDetectorAngleSql =
                "UPDATE SpectrumProperty SET ValueDouble=@Value WHERE SpectrumProperty.PropertyDescriptor_Id=@Id AND SpectrumProperty.Spectrum_Id IN (SELECT Id FROM MineralReferenceSpectra WHERE MineralReferenceSpectra.SystemConfig_SEMModel=@SemModel);";

            Execute.WithConnection((IDbConnection c, IDbTransaction t) =>
            {
                using (var command = c.CreateCommand())
                {
                    // Enlisting the command in the migration's transaction makes the update commit
                    // or roll back together with the migration.
                    command.Transaction = t;
                    command.CommandText = updateMobileSemDetectorAngleSql;
                    command.Parameters.Add(new SQLiteParameter("@Value", DbType.Double) { Value = xrayDetectorAngle });
                    command.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = DetectorAnglePropertyDescriptorGuid });
                    command.Parameters.Add(new SQLiteParameter("@SemModel", DbType.String) { Value = "Mobile SEM" });
                    command.ExecuteNonQuery();
                }
            });
        }

        public override void Down()
        {
            throw new NotImplementedException("Munted");
        }
    }
}
