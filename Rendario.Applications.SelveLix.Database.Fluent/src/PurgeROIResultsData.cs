/*
 * Deletes the ModalMinRecords rows tied to any region of interest not named 'Measurement'; records
 * of regions with that name stay.
 */
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201603111245)]
    public class PurgeROIResultsData : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql("DELETE FROM ModalMinRecords WHERE [RegionOfInterestId] IN (SELECT id FROM RegionsOfInterest WHERE Name <> 'Measurement')");
        }
    }
}
