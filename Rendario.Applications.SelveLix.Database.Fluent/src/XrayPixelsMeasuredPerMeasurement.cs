using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Adds the number of x-rayed pixels to the tile sets.
	/// </summary>
	/// <remarks>
	/// Shouldn't have to down-grade much, as the developer versions likely won't
	/// be used in the future. There should be no information stored in the tile
	/// sets.
	/// </remarks>
	[Migration(201509141614)]
	public class XrayPixelsMeasuredPerMeasurement : MeltetraMigration
	{
		public override void Up()
		{
			// -1 is the value written to every existing tile set, because the column cannot be
			// null.
			this.Alter.Table("TileSets")
				.AddColumn("PixelsXrayed")
				.AsInt32()
				.NotNullable()
				.WithDefaultValue(-1);
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
