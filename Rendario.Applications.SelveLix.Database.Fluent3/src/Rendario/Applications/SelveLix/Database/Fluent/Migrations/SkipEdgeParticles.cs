/*
 * Adds a nullable boolean SkipEdgeParticles column to TileSets with a default of false, so rows
 * written without a value hold false. Down refuses rollback.
 */
using System;
using FluentMigrator;
using FluentMigrator.Runner;
using Microsoft.Extensions.DependencyInjection;
using System.Data.Common;
using System.Data.SQLite;
using Newtonsoft.Json;
using FluentMigrator.Expressions;
using Welteren.Report.Types;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202109131317)]
    public class SkipEdgeParticles : Migration
    {
        

        public override void Up()
        {
            Alter.Table("TileSets")
                .AddColumn("SkipEdgeParticles").AsBoolean().Nullable().WithDefaultValue(false)
                ;
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
