/*
 * Creates the MineralAssociationRecords table, whose rows tie a region of interest to a required
 * first mineral and an optional second one, along with a double total and an integer type for the
 * second mineral. Each foreign key is declared with Rule.Cascade for both delete and update, and
 * each is added right after the column whose name it echoes.
 */
using System;
using System.Data;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201511100942)] //10-11-2015-0942 Time of Migration commit.
    public class AddAssociationTable : MeltetraMigration
    {
        public override void Up()
        {
            IMeltetraSQLiteCreateTableSyntax meltetra = MeltetraCreate.MeltetraTable("MineralAssociationRecords");
            meltetra.WithColumn("Id").AsGuid().PrimaryKey();
            meltetra.WithColumn("RegionOfInterestId").AsGuid().NotNullable();
            meltetra.SQLiteForeignKey("fk_RegionOfInterestId", null, "RegionsOfInterest", "Id").OnDeleteOrUpdate(Rule.Cascade);
            meltetra.WithColumn("Mineral1Id").AsGuid().NotNullable();
            meltetra.SQLiteForeignKey("fk_Mineral1", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            // Only the second mineral may be NULL, so a record can name a single mineral, while
            // Mineral2Type stays NOT NULL for every row.
            meltetra.WithColumn("Mineral2Id").AsGuid().Nullable();
            meltetra.SQLiteForeignKey("fk_Mineral2", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
            meltetra.WithColumn("AssociationTotal").AsDouble().NotNullable();
            meltetra.WithColumn("Mineral2Type").AsInt32().NotNullable();
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
