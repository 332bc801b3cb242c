/*
 * Adds a nullable string Name column to the existing Fiducials table, so existing rows get NULL;
 * Down throws NotImplementedException.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(202102091131)]
	public class FiducialsUpdateMigration : MeltetraMigration
	{
		public override void Up() {
			base.Alter.Table("Fiducials").AddColumn("Name").AsString().Nullable();
		}

		public override void Down() {
			throw new NotImplementedException();
		}
	}
}
