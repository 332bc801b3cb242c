/*
 * Adds a non-nullable Int16 column LongAcquisitionMinimumPhotons to Recipe; existing rows take the
 * default 10000, which fits within Int16's 32767 limit.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(202101211410)]
	public class PopulateLongAcquisitionMinimumPhotonsDefault : MeltetraMigration
	{
		public override void Up() {
			base.Alter.Table("Recipe").AddColumn("LongAcquisitionMinimumPhotons").AsInt16().NotNullable()
				.WithDefaultValue(10000);
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
