using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Runs only the base Up, so whatever this step does comes from MeltetraMigration.
	/// </summary>
	[Migration(202012241314)]
	public class Vacuum2020 : MeltetraMigration
	{
		public override void Up()
		{
			base.Up();
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
