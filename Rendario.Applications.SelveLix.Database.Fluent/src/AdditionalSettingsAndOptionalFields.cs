/*
 * Adds five tuning columns to Recipe and marks some property descriptors as optional. It marks the
 * one named 'Unique ID' with a single statement, and every custom descriptor by reading their ids
 * first and then updating each one in the migration's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// This migration will add columns UnclassifiedSpectralMatchThreshold and
	/// OxygenImportance to the Recipe table, with default values.
	/// </summary>
	[Migration(201509031608)]
	public class AdditionalSettingsAndOptionalFields : MeltetraMigration
	{
		public override void Up()
		{
			// Each column is NOT NULL with a default, so existing Recipe rows take that default
			// when the column is added.
			this.Alter.Table("Recipe")
				.AddColumn("UnclassifiedSpectralMatchThreshold")
				.AsFloat()
				.NotNullable()
				.WithDefaultValue(90f)
				.AddColumn("OxygenImportance")
				.AsFloat()
				.NotNullable()
				.WithDefaultValue(0f)
				.AddColumn("PreferFewerMineralsPerPixel")
				.AsFloat()
				.NotNullable()
				.WithDefaultValue(0.9f)
				.AddColumn("GlobalMinBulkConcentration")
				.AsFloat()
				.NotNullable()
				.WithDefaultValue(1f)
				.AddColumn("BseThreshold")
				.AsInt32()
				.NotNullable()
				.WithDefaultValue(15);

			this.Execute.Sql("UPDATE PropertyDescriptor SET IsOptional = '1' WHERE Name = 'Unique ID';");

			// Get list of PropertyDescriptors marked as custom, and mark them as optional.
			this.Execute.WithConnection((c, t) =>
				{
					// SQLite quote() returns each Id as a ready SQL literal, which lets the later
					// UPDATE append it directly after "Id = ".
					string customPropertySQL = "SELECT DISTINCT quote(Id) from PropertyDescriptor WHERE IsCustom = '1';";
					// Ids are buffered so the reader is disposed before any update runs on the
					// same connection.
					List<string> propertyIds = new List<string>();
					using (IDbCommand selectCommand = c.CreateCommand())
					{
						// Attaching the migration's transaction keeps these commands part of the
						// same unit of work as the schema changes.
						selectCommand.Transaction = t;
						selectCommand.CommandText = customPropertySQL;
						using (IDataReader dr = selectCommand.ExecuteReader())
						{
							while(dr.Read())
							{
								propertyIds.Add(dr.GetString(0));
							}
						}
					}
					foreach(string propertyId in propertyIds)
					{
						string sql = "UPDATE PropertyDescriptor SET IsOptional = '1' WHERE Id = " + propertyId + ";";
						using (IDbCommand updateCommand = c.CreateCommand())
						{
							updateCommand.Transaction = t;
							updateCommand.CommandText = sql;
							updateCommand.ExecuteNonQuery();
						}
					}
				});
		}

		public override void Down()
		{
			// Not implemented. No one should need to migrate down.
			throw new NotImplementedException();
		}
	}
}
