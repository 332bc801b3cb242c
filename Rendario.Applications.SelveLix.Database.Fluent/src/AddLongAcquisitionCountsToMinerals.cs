using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This class is used to update a pre-existing database, Please see the FluentMigratorRunner.UpgradeDatabase() method.
    /// </summary>
    [Migration(202105101135)]
    public class AddLongAcquisitionCountsToMinerals : MeltetraMigration
    {
        public override void Up()
        {
            // Nullable, and null for existing rule sets, so none has a photon limit until one is
            // set.
            Alter.Table("RuleSet")
                .AddColumn("LongAcquisitionMinimumPhotons")
                .AsInt32()
                .Nullable()
                .WithDefaultValue(null);
        }
    }
}
