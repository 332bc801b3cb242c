/*
 * Adds a nullable string Status column to Particles. Existing rows get null, and Down leaves the
 * column in place.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202111030923)]
    public class ParticleStatusColumn : Migration
    {
        public override void Up()
        {
            Alter.Table("Particles")
                .AddColumn("Status").AsString().Nullable().WithDefaultValue(null);
        }

        public override void Down()
        {
        }
    }
}
