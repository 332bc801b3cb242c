/*
 * Adds measurement and classification columns to the existing TileSets table in one Alter chain:
 * pixel spacing, BSE threshold, dwell times, tile and total extents, and a classified date.
 */
using System;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201601181729)] //18-01-2016-1729 hours, time of migration commit.
    public class AddMeasurementPropertiesToTileSet : MeltetraMigration
    {
        public override void Up()
        {          
            // Every new column is nullable because SQLite cannot add a NOT NULL column without a
            // default to a table that already has rows, so existing tile sets simply get NULL in
            // each.
            Alter.Table("TileSets")
                .AddColumn("EdsPixelSpacingMicrons").AsDouble().Nullable()
                .AddColumn("BackgroundBseThreshold").AsDouble().Nullable()
                .AddColumn("BseDwellTimeMicroseconds").AsDouble().Nullable()
                .AddColumn("EdsDwellTimeMilliseconds").AsDouble().Nullable()
                .AddColumn("TileWidthMicrons").AsDouble().Nullable()
                .AddColumn("TileHeightMicrons").AsDouble().Nullable()
                .AddColumn("TileWidthPixels").AsInt32().Nullable()
                .AddColumn("TotalHorizontalMicrons").AsDouble().Nullable()
                .AddColumn("TotalVerticalMicrons").AsDouble().Nullable()
                .AddColumn("ClassifiedDate").AsDateTime().Nullable();
        }
       
        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
