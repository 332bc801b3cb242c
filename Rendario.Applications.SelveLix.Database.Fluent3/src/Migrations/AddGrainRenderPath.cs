/*
 * Adds a nullable text column RenderPath to the GrainProperty table; rows present at migration
 * time hold NULL for it.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202208180800L)]
    public class AddGrainRenderPath : Migration
    {
        public override void Up()
        {
            Alter.Table("GrainProperty")
                .AddColumn("RenderPath")
                .AsString()
                .Nullable()
                .WithDefaultValue(null);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
