/*
 * Adds regions of interest to the mineral data. It creates RegionsOfInterest under TileSets and
 * rebuilds ModalMinRecords so that each record belongs to a region and a mineral. It then
 * recreates the ModalMass and ElementalAssay views so they work over the new tables. Both new
 * tables use cascading foreign keys, so their rows follow the tile sets and regions they point to.
 */
using System.Data;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(201509221554)]
    public class AddRegionOfInterest : MeltetraMigration
	{
        public override void Up()
        {
            IMeltetraSQLiteCreateTableSyntax roi = MeltetraCreate.MeltetraTable("RegionsOfInterest");
            {
                roi.WithColumn("Id").AsGuid().PrimaryKey();
                roi.WithColumn("TileSetId").AsGuid().NotNullable();
                roi.SQLiteForeignKey("fk_TileSetId", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);
                roi.WithColumn("RoiNumber").AsInt32().NotNullable();
                roi.WithColumn("Name").AsString();
                roi.WithColumn("PositionX").AsInt32().NotNullable();
                roi.WithColumn("PositionY").AsInt32().NotNullable();
                roi.WithColumn("Width").AsInt32().NotNullable();
                roi.WithColumn("Height").AsInt32().NotNullable();
                roi.WithColumn("PixelsXrayed").AsInt32().Nullable();
            }

            // The old ModalMinRecords table is dropped outright, so any rows it held are discarded
            // rather than carried into the new layout.
            Delete.Table("ModalMinRecords");
            IMeltetraSQLiteCreateTableSyntax mmr = MeltetraCreate.MeltetraTable("ModalMinRecords");
            {
                // RegionOfInterestId and MineralId are both marked as primary key, so the pair
                // identifies a record: one row per mineral within a region.
                mmr.WithColumn("RegionOfInterestId").AsGuid().PrimaryKey();
                mmr.SQLiteForeignKey("fk_RegionOfInterestId", null, "RegionsOfInterest", "Id").OnDeleteOrUpdate(Rule.Cascade);
                mmr.WithColumn("MineralId").AsGuid().PrimaryKey();
                mmr.SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
                mmr.WithColumn("PixelConcentrationTotal").AsDouble().NotNullable();
                mmr.WithColumn("HasDominantPixel").AsBoolean().Nullable();
            }

            // The existing view is dropped first because SQLite rejects CREATE VIEW when a view of
            // that name already exists.
            Execute.Sql("DROP VIEW ModalMass");
            // Concentrations pairs each record with its mineral's Density property, and Total sums
            // concentration times density per region. Each row's MassProportion is its share of
            // that sum. Example: mineral A at 0.6 with density 2 and B at 0.4 with density 4 give
            // a total of 2.8, so A is 1.2/2.8 ≈ 0.43 and B is 1.6/2.8 ≈ 0.57. Inner joins drop
            // minerals with no Density property or no category, and a mineral in two categories
            // appears twice.
            Execute.Sql(@"CREATE VIEW ModalMass AS
                          WITH Concentrations(RegionOfInterestId, TileSetId, ROINumber, MineralId, PixelConcentration, Density)
                          AS (SELECT mmr.RegionOfInterestId, roi.TileSetId, roi.ROINumber, mmr.MineralId, mmr.PixelConcentrationTotal, mp.ValueDouble
                              FROM ModalMinRecords mmr
                              JOIN RegionsOfInterest roi on mmr.RegionOfInterestId = roi.Id
                              JOIN MineralProperty mp on mmr.MineralId = mp.Mineral_Id    
                              JOIN PropertyDescriptor pd on mp.PropertyDescriptor_Id = pd.Id
                              WHERE pd.Name = 'Density'),    
                          Total(RegionOfInterestId, Mass)    
                          AS (SELECT con2.RegionOfInterestId, sum(con2.PixelConcentration * con2.Density) as Mass
                               FROM Concentrations con2
                               GROUP BY con2.RegionOfInterestId)
                          SELECT con.RegionOfInterestId, con.tileSetId, con.RoiNumber, con.MineralId, cat.Name AS CategoryName, con.PixelConcentration * con.Density / total.Mass as MassProportion 
                          FROM Concentrations con
                          JOIN Mineral m on con.MineralId = m.Id
                          JOIN MineralCategories mc on m.Id = mc.Mineral_Id
                          JOIN Category cat on mc.Category_Id = cat.Id
                          JOIN Total as total ON con.RegionOfInterestId = total.RegionOfInterestId
                        ");
            
            // Percentage is on a 0 to 100 scale, hence the division by 100. Because ModalMass
            // repeats a mineral once per category, its distinct rows per mineral are taken
            // before summing.
            Execute.Sql("DROP View ElementalAssay");
            // Example: a mineral with MassProportion 0.5 whose component is 40 percent of one
            // element adds 0.5 × 40 / 100 = 0.2 to that element's row for the region.
            Execute.Sql(@"CREATE VIEW ElementalAssay AS
                          SELECT mm.RegionOfInterestId, mm.TileSetId, mm.RoiNumber, mc.ElementSymbol, sum(mm.MassProportion * mc.Percentage) / 100 AS MassProportion
                          FROM (SELECT DISTINCT RegionOfInterestId, TileSetId, RoiNumber, MineralId, MassProportion FROM ModalMass) mm
                          JOIN MineralComponent mc on mc.Mineral_Id = mm.MineralId
                          GROUP BY mm.RegionOfInterestId, mm.TileSetId, mm.RoiNumber, mc.ElementSymbol
                        ");
        }

		public override void Down()
		{
			throw new System.NotImplementedException();
		}
	}
}
