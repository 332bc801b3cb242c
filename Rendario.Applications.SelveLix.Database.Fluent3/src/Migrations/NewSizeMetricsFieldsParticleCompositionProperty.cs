/*
 * Adds three size metrics to ParticleCompositionProperty: long axis, equivalent circle diameter
 * and equivalent ellipse length. Each is a nullable double that defaults to 0, so existing rows
 * read 0 rather than null.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202204081839)]
    public class NewSizeMetricsFieldsParticleCompositionProperty : Migration
    {
        public override void Up()
        {
            Alter.Table("ParticleCompositionProperty")
               .AddColumn("LongAxis")
                    .AsDouble().Nullable().WithDefaultValue(0)
               .AddColumn("EquivalentCircleDiameter")
                    .AsDouble().Nullable().WithDefaultValue(0)
               .AddColumn("EquivalentEllipseLength")
                    .AsDouble().Nullable().WithDefaultValue(0);
        }

        public override void Down()
        {
        }
    }
}
