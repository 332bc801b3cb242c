/*
 * Adds a nullable string CornerStagePosition column to StagePositions, leaving existing rows NULL;
 * Down throws NotImplementedException.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(202102091135)]
	public class StagePositionsUpdateMigration : MeltetraMigration
	{
		public override void Up() {
			base.Alter.Table("StagePositions").AddColumn("CornerStagePosition").AsString().Nullable();
		}

		public override void Down() {
			throw new NotImplementedException();
		}
	}
}
