/*
 * Creates the AcquisitionPerformance table, whose rows are tied to a tile set through TileSet_Id.
 * Each row also holds tile X/Y, four processing timings as doubles, two X-ray counts, and the
 * measurement start and end times, all required. Up adds every column and the foreign key to the
 * single table expression that MeltetraCreate returns.
 */
using System;
using System.Data;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number, so it decides where this table
    /// creation runs among the other migrations in the assembly.
    /// </summary>
    [Migration(202108111232L)]
    public class AcquisitionPerformanceMetrics : MeltetraMigration
    {
        public override void Up()
        {
            // MeltetraCreate reads the context that GetUpExpressions sets, so this call is only valid
            // while that method is running.
            var table = MeltetraCreate.MeltetraTable("AcquisitionPerformance");

            table
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey();

            table
                .WithColumn("TileSet_Id").AsGuid().NotNullable();

            // Declares the foreign key fk_TileSets to TileSets.Id. Rule.Cascade applies to both
            // delete and update, so removing a referenced tile set also removes the rows that
            // point at it.
            table
                .SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
            
            table
                .WithColumn("TileX").AsInt32().NotNullable();
            
            table
                .WithColumn("TileY").AsInt32().NotNullable();
            
            table
                .WithColumn("TotalSplitTime").AsDouble().NotNullable();
            
            table
                .WithColumn("TotalProcessingTime").AsDouble().NotNullable();
            
            table
                .WithColumn("FirstPassProcessingTime").AsDouble().NotNullable();
            
            table
                .WithColumn("LongPassProcessingTime").AsDouble().NotNullable();
            
            table
                .WithColumn("ShortCountXraysCount").AsInt32().NotNullable();
            
            table
                .WithColumn("LongCountXraysCount").AsInt32().NotNullable();
            
            table
                .WithColumn("MeasurementStartTime").AsDateTime().NotNullable();
            
            table
                .WithColumn("MeasurementEndTime").AsDateTime().NotNullable();
        }

        
        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
