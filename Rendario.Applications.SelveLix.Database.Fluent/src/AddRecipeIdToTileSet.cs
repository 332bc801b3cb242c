using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Adds recipe classification id to TileSet.
	/// </summary>
	/// <remarks>
	/// Shouldn't have to down-grade much, as the developer versions likely won't
	/// be used in the future. There should be no information stored in the tile
	/// sets.
	/// </remarks>
	[Migration(201509141514)]
	public class AddRecipeIdToTileSet : MeltetraMigration
	{
		private const string TableName = "TileSets";

		public override void Up()
		{
			// Existing tile sets get Guid.Empty as their ClassifiedRecipeId, since the column is
			// not nullable.
			this.Alter.Table(TableName)
				.AddColumn("ClassifiedRecipeId")
				.AsGuid()
				.NotNullable()
				.WithDefaultValue(Guid.Empty);
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
