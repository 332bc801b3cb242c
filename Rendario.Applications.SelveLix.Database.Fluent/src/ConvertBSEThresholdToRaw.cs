/*
 * Rescales BackgroundBseThreshold by 255/100 for tilesets whose StitchInformation is set, and
 * leaves other rows unchanged.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201610041133)]
    public class ConvertBSEThresholdToRaw : MeltetraMigration
    {
        public override void Up()
        {
            // For integer values, multiplying first matters: 50 becomes 12750 / 100 = 127, whereas
            // 50 * (255 / 100) would give 100.
            Execute.Sql("UPDATE Tilesets SET " +
                        "BackgroundBseThreshold = (BackgroundBseThreshold * 255 / 100) " +
                        "where StitchInformation NOT NULL");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
