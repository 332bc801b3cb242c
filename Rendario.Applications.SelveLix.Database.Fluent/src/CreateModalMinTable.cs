using System;
using System.Linq;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Creates a table to store the mineral modal per x-ray measurement (underlying
	/// tileset, actually).
	/// </summary>
	/// <remarks>
	/// Also creates a view to calculate mass. The modal of mineral class must be
	/// multiplied by the minimum density to calculate pixel contribution to mass.
	/// This pixel contribution must then be divided by total mass to get the mass
	/// proportion in the tileset.
	/// </remarks>
	[Migration(201509171003)]
	public class CreateModalMinTable : MeltetraMigration
	{
		public override void Up()
		{
			IMeltetraSQLiteCreateTableSyntax table = this.MeltetraCreate.MeltetraTable("ModalMinRecords");
			// TilesetId and MineralId are both marked primary key, giving one record per mineral
			// per tile set.
			table.WithColumn("TilesetId").AsGuid().PrimaryKey();
			table.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(System.Data.Rule.Cascade);
			table.WithColumn("MineralId").AsGuid().PrimaryKey();
			table.SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id")
				.OnDeleteOrUpdate(System.Data.Rule.Cascade);
			table.WithColumn("PixelConcentrationTotal").AsDouble().NotNullable()
				.WithColumn("HasDominantPixel").AsBoolean().NotNullable();

			// Total is sum over group by tilesetid
			// PixelConcentrationTotal * density / total is mass percent of recipe
			// Calculate element composition breakdown: Join mineral table, sum over
			// mass percent for mineral and mineral element composition
			this.Execute.Sql(@"CREATE VIEW ModalMass AS
SELECT mmr.[TilesetId] as TilesetId, c.Name as CategoryName, m.Id as MineralId, mmr.PixelConcentrationTotal * mp.ValueDouble / Subquery.Mass as MassPercent
from category c
inner join mineralcategories mc on mc.[Category_Id] = c.Id
inner join mineral m on m.[Id] = mc.[Mineral_Id]
inner join modalminrecords mmr on mmr.[MineralId] = m.[Id]
inner join mineralproperty mp on mp.Mineral_Id = m.Id
inner join PropertyDescriptor pd on pd.[Id] = mp.[PropertyDescriptor_Id]
inner join (select TilesetId, sum(mmr2.PixelConcentrationTotal * mp2.ValueDouble) as Mass 
            from category c2
            inner join mineralcategories mc2 on mc2.[Category_Id] = c2.Id
            inner join mineral m2 on m2.[Id] = mc2.[Mineral_Id]
            inner join modalminrecords mmr2 on mmr2.[MineralId] = m2.[Id]
            inner join mineralproperty mp2 on mp2.Mineral_Id = m2.Id
            inner join PropertyDescriptor pd2 on pd2.[Id] = mp2.[PropertyDescriptor_Id]
            where pd2.Name = 'Density'
            group by mmr2.TilesetId) as Subquery on Subquery.TilesetId = mmr.TilesetId
where pd.Name = 'Density';

");
			// Percentage is divided by 100 to scale it, e.g. a MassPercent of 0.5 with a
			// Percentage of 40 adds 0.5 * 40 / 100 = 0.2.
			this.Execute.Sql(@"CREATE VIEW ElementalAssay AS
select mm.TilesetId as TilesetId, ElementSymbol, sum(mm.MassPercent * mcom.Percentage) / 100 AS MassPercent from ModalMass mm
inner join mineralcomponent mcom on mcom.[Mineral_Id] = mm.[MineralId]
group by mm.TilesetId, ElementSymbol");
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
