/*
 * Adds six reporting columns to TileSets in one chained alter: size-fraction weight, sample depth
 * and its units, sample type, elapsed classification time and measurement mode. Down throws, so
 * the change is not reversible.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201909051035)]
    public class TileSetReportingAdditional : MeltetraMigration
    {
        /// <summary>
        /// These constants are column names; SampleDepth and SampleDepthUnits map to the columns
        /// Depth and DepthUnits.
        /// </summary>
        private const string TileSetsTable = "TileSets";
        private const string SizeFractionWeight = "SizeFractionWeight";
        private const string SampleDepth = "Depth";
        private const string SampleDepthUnits = "DepthUnits";
        private const string SampleType = "SampleType";
        private const string ElapsedClassificationTime = "ElapsedClassificationTime";
        private const string MeasurementMode = "MeasurementMode";

        public override void Up()
        {
            // The first four columns are nullable and have no default, so existing rows hold NULL.
            // ElapsedClassificationTime defaults to 0 and MeasurementMode defaults to 'Grid'.
            Alter.Table(TileSetsTable).AddColumn(SizeFractionWeight).AsDouble().Nullable()
                                .AddColumn(SampleDepth).AsDouble().Nullable()
                                    .AddColumn(SampleDepthUnits).AsString().Nullable()
                                    .AddColumn(SampleType).AsString().Nullable()
                                    .AddColumn(ElapsedClassificationTime).AsDouble().WithDefaultValue(0d)
                                    .AddColumn(MeasurementMode).AsString().WithDefaultValue("Grid");
        }
        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
