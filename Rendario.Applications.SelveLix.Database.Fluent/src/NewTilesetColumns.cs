/*
 * Adds survey description, sample description, sample weight and mineralogy project columns to
 * TileSets, all nullable.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This class is used to update a pre-existing database, Please see the FluentMigratorRunner.UpgradeDatabase() method.
    /// </summary>
    [Migration(202103030933)]
    public class NewTilesetColumns : MeltetraMigration
    {
        public override void Up()
        {
            Alter.Table("TileSets")
                .AddColumn("SurveyDescription")
                .AsString()
                .Nullable()
                .WithDefaultValue(null);
            Alter.Table("TileSets")
                .AddColumn("SampleDescription")
                .AsString()
                .Nullable()
                .WithDefaultValue(null);
            // SampleWeight defaults to 100, so rows that exist when the column is added, and
            // inserts that omit it, get 100 instead of null.
            Alter.Table("TileSets")
                .AddColumn("SampleWeight")
                .AsDouble()
                .Nullable()
                .WithDefaultValue(100);
            Alter.Table("TileSets")
                .AddColumn("MineralogyProject")
                .AsString()
                .Nullable()
                .WithDefaultValue(null);
        }
    }
}
