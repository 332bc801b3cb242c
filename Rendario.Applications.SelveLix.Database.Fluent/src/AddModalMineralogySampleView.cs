/*
 * Defines a view that totals pixel concentration for each mineral, counting only records that have
 * a matching grain.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201807041104)]
    public class AddModalMineralogySampleView : MeltetraMigration
    {
        public override void Up()
        {
            // The inner join drops records whose GrainId matches no grain, and Id is the rowid of
            // a record taken from each MineralId group.
            Execute.Sql(@"Create View ModalMineralogySamples AS
                            Select mm.rowid as Id, mm.MineralId, Sum(mm.PixelConcentrationTotal) as concentrationTotal From
                            ModalMinRecords mm
                            Inner Join Grains on mm.GrainId = Grains.Id
                            Group By mm.MineralId
                            ");
        }
    }
}
