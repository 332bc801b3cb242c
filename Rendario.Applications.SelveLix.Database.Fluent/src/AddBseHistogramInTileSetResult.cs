using System;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Creates a table to store the BSE histograms and porosity threshold for
	/// the tileset results.
	/// </summary>
	[Migration(201509171756)]
	public class AddBseHistogramInTileSetResult : MeltetraMigration
	{
		public override void Up()
		{
			// Create tile set results with histograms.
			IMeltetraSQLiteCreateTableSyntax table = this.MeltetraCreate.MeltetraTable("TileSetResults");
			// One row per result; TileSet_Id links it to its tile set and is removed along with it
			// by the cascade.
			table.WithColumn("Id").AsGuid().PrimaryKey();
			table.WithColumn("TileSet_Id").AsGuid();
			table.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(System.Data.Rule.Cascade);
			// BseData may be null, but every row needs a PorosityThreshold.
			table.WithColumn("BseData").AsBinary().Nullable();
			table.WithColumn("PorosityThreshold").AsInt32().NotNullable();
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
