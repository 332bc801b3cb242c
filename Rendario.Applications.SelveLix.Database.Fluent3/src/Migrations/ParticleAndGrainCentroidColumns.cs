/*
 * Adds nullable StageCentroidX and StageCentroidY double columns to GrainProperty and to
 * ParticleProperty, leaving existing rows null.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202112201304)]
    public class ParticleAndGrainCentroidColumns: Migration
    {
        private static readonly string[] TablesToUpdate = new[] { "GrainProperty", "ParticleProperty" };

        public override void Up()
        {
            // Each table gets its own Alter expression, so adding a name to the array extends the
            // change to that table.
            foreach( string table in TablesToUpdate )
            {
                Alter.Table(table)
                    .AddColumn("StageCentroidX").AsDouble().Nullable().WithDefaultValue(null)
                    .AddColumn("StageCentroidY").AsDouble().Nullable().WithDefaultValue(null);
            }
        }

        public override void Down()
        {
        }
    }
}
