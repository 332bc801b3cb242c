/*
 * Marks the property descriptor named 'Certification' as metadata through one raw SQL update.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Changes certification to be metadata.
	/// </summary>
	[Migration(201509111715)]
	public class CertificationIsMetadata : MeltetraMigration
	{
		public override void Up()
		{
			// Set Certification to metadata.
			this.Execute.WithConnection((c, t) =>
				{
					using (IDbCommand updateCommand = c.CreateCommand())
					{
						// Matches by name, so every row with that name is updated, and none change
						// if no such row exists.
						updateCommand.CommandText = "UPDATE PropertyDescriptor SET IsMetadata = '1' where Name = 'Certification';";
						updateCommand.ExecuteNonQuery();
					}
				});
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
