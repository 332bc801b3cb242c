/*
 * Adds a nullable boolean IsEdsCalibrationRun column to TileSets with a default of false. In the
 * same step it sets the column to true for each tile set that has at least one EdsCalibrationModel
 * row. Down drops the column again.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202410281200L)]
public sealed class AddIsEdsCalibrationToTileset : Migration
{
    public override void Up()
    {
        Alter.Table("TileSets")
            .AddColumn("IsEdsCalibrationRun")
            .AsBoolean().Nullable().WithDefaultValue(false);

        // Runs after the column is added, so tile sets without a matching calibration model keep
        // the column default.
        Execute.WithConnection((connection, transaction) =>
        {
            using (IDbCommand setCalibration = connection.CreateCommand())
            {
                // Enlists the command in the migration's transaction, so the update commits or
                // rolls back together with the rest of the migration.
                setCalibration.Transaction = transaction;
                setCalibration.CommandText =
                    """
                    UPDATE TileSets
                    SET IsEdsCalibrationRun = 1
                    WHERE EXISTS (SELECT 1 FROM EdsCalibrationModel WHERE EdsCalibrationModel.TileSet_Id = TileSets.Id)
                    """;
                setCalibration.ExecuteNonQuery();
            }
        });
    }

    public override void Down()
    {
        Delete.Column("IsEdsCalibrationRun").FromTable("TileSets");
    }
}
