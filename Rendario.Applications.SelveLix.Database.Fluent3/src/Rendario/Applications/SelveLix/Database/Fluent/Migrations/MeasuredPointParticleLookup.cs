/*
 * Creates the MeasuredPointParticleLookup table, mapping each measured point id to an optional
 * particle id; the primary key on MeasuredPoint_Id allows at most one row per measured point. Down
 * refuses rollback.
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
    [Migration(202109091431)]
    public class MeasuredPointParticleLookup : Migration
    {
        

        public override void Up()
        {
            Create.Table("MeasuredPointParticleLookup")
                .WithColumn("MeasuredPoint_Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("Particle_Id").AsGuid().Nullable()
                ;
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
