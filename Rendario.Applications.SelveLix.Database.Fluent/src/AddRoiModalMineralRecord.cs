/*
 * Creates the ModalMinRoiRecords table, which ties a region of interest to a compositional range
 * and a tile set and stores a pixel area for that combination. Each reference column points at the
 * Id of its parent table with cascading delete and update, so removing a region, range or tile set
 * also removes the records that refer to it.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;
using System.Data;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202005221013)]
    public class AddRoiModalMineralRecord : MeltetraMigration
    {
        private const string ModalMinRoiRecordTable = "ModalMinRoiRecords";
        private const string TileSetsTable = "TileSets";
        private const string SolidSolutionCompositionalRangeTable = "SolidSolutionCompositionalRange";
        private const string RegionsOfInterestTable = "RegionsOfInterest";

        public override void Up()
        {
            // Id and RegionOfInterestId are both marked PrimaryKey, so together they form a
            // composite key, while CompositionalRangeId and TileSetId are left nullable.
            MeltetraCreate.MeltetraTable(ModalMinRoiRecordTable)
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("RegionOfInterestId").AsGuid().PrimaryKey()
                    .SQLiteForeignKey("fk_RegionOfInterestId", null, RegionsOfInterestTable, "Id")
                        .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("CompositionalRangeId").AsGuid()
                    .SQLiteForeignKey("fk_SolidSolutionCompositionalRange", null, SolidSolutionCompositionalRangeTable, "Id")
                        .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("TileSetId").AsGuid()
                    .SQLiteForeignKey("fk_TileSets", null, TileSetsTable, "Id")
                        .OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("PixelArea").AsDouble().NotNullable();
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
