/*
 * Drops the ParticlePropertyPrecalculations table and creates ParticleMineralProperty, which holds
 * liberation values for each particle and mineral: area and perimeter, each with a cumulative
 * counterpart. Rows reference Particles and SolidSolutionCompositionalRange through foreign keys
 * with a cascade rule. Data from the dropped table is not carried over, and Down throws, so the
 * step is one-way.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201909050722)]
    public class LiberationArea : MeltetraMigration
    {
        public override void Up()
        {
            Delete.Table("ParticlePropertyPrecalculations");

            var create = MeltetraCreate.MeltetraTable("ParticleMineralProperty");

            create.WithColumn("Id").AsGuid().PrimaryKey();
            create.WithColumn("ParticleId").AsGuid().PrimaryKey();
            create.SQLiteForeignKey("fk_Particles", null, "Particles", "Id").OnDeleteOrUpdate(Rule.Cascade);
            create.WithColumn("CompositionalRangeId").AsGuid();
            create.SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, "SolidSolutionCompositionalRange", "Id").OnDeleteOrUpdate(Rule.Cascade);
            create.WithColumn("LiberationArea").AsDouble();
            create.WithColumn("LiberationAreaCumulative").AsString();
            create.WithColumn("LiberationPerimeter").AsDouble();
            create.WithColumn("LiberationPerimeterCumulative").AsDouble();
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
