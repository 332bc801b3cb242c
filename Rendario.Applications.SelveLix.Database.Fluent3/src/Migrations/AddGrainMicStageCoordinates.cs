/*
 * Migration 202411051530 adds two nullable double columns to GrainProperty for the X and Y stage
 * coordinates of the maximum inscribed circle. Rollback removes them again.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202411051530)]
    public sealed class AddGrainMICStageCoordinates : Migration
    {
        private const string grainPropertyName = "GrainProperty";
        private const string inscribedCircleStageXName = "MaximumInscribedCircleStageX";
        private const string inscribedCircleStageYName = "MaximumInscribedCircleStageY";
        public override void Up()
        {
            // The columns are nullable, so existing grain rows need no value.
            Alter.Table(grainPropertyName)
                .AddColumn(inscribedCircleStageXName)
                .AsDouble()
                .Nullable()
                .AddColumn(inscribedCircleStageYName)
                .AsDouble()
                .Nullable();
        }

        /// <summary>
        /// Drops each column with its own delete.
        /// </summary>
        public override void Down()
        {
            Delete.Column(inscribedCircleStageXName).FromTable(grainPropertyName);
            Delete.Column(inscribedCircleStageYName).FromTable(grainPropertyName);
        }
    }
}
