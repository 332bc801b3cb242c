/*
 * Creates two tables that hold EDS calibration data per tile set. The model table stores
 * coefficients, model and calibration types, and optional X/Y value stores. The metadata table
 * stores the energy peak and the observed element deviations at each calibration stage.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202407121215)]
public class AddEdsCalibrationTables : Migration
{
    public override void Up()
    {
        Create.Table("EdsCalibrationModel")
              .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
              .WithColumn("TileSet_Id").AsGuid().NotNullable().ForeignKey("fk_TileSets", "TileSets", "Id")
              .OnDeleteOrUpdate(Rule.Cascade)
              .WithColumn("CoefficientStore").AsString().NotNullable()
              .WithColumn("ModelType").AsString().NotNullable()
              .WithColumn("CalibrationType").AsString().NotNullable()
              .WithColumn("XValuesStore").AsString().Nullable()
              .WithColumn("YValuesStore").AsString().Nullable();

        Create.Table("EdsCalibrationMetadata")
              .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
              .WithColumn("TileSet_Id").AsGuid().NotNullable().ForeignKey("fk_TileSets", "TileSets", "Id")
              .OnDeleteOrUpdate(Rule.Cascade)
              .WithColumn("EnergyPeak").AsDouble().NotNullable()
              .WithColumn("EnergyPeakLocationAsString").AsString().NotNullable()
              .WithColumn("ObservedElementDeviationBeforeCalibration").AsDouble().NotNullable()
              .WithColumn("ObservedElementDeviationsDuringGlobalEstimation").AsDouble().NotNullable()
              .WithColumn("ObservedElementDeviationsDuringLocalRefinement").AsDouble().NotNullable();
    }

    /// <summary>
    /// Down is empty, so rolling back keeps both tables and their rows.
    /// </summary>
    public override void Down() { }
}
