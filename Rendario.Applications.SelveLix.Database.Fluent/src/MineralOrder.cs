/*
 * Adds a Position column to Mineral and then numbers the minerals 0, 1, 2… in order of their
 * category's CategoryId. The ids are read first and then each mineral is updated in turn.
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
	/// Adds the Postion field to minerals and sets their orders.
	/// </summary>
	[Migration(201509081625)]
	public class MineralOrder : MeltetraMigration
	{
		public override void Up()
		{
			// Add ordering column (Position)
			this.Alter.Table("Mineral")
				.AddColumn("Position")
				.AsInt32()
				.NotNullable()
				.WithDefaultValue(0);

			// Each mineral should have a set order.
			this.Execute.WithConnection((c, t) =>
				{
					List<string> mineralIds = new List<string>();
					using (IDbCommand selectCommand = c.CreateCommand())
					{
						// The joins return one row per category membership, so a mineral in two
						// categories is listed twice and its later position overwrites the earlier
						// one.
						selectCommand.CommandText = "select quote(Mineral.Id) from Category, MineralCategories, Mineral\r\n                                            where Category.Id = MineralCategories.Category_Id\r\n                                            and MineralCategories.Mineral_Id = Mineral.Id\r\n                                            order by Category.CategoryId";
                            
						using (IDataReader dr = selectCommand.ExecuteReader())
						{
							while (dr.Read())
							{
								mineralIds.Add(dr.GetString(0));
							}
						}
					}
					
					// Example: three ids read in order get positions 0, 1 and 2; minerals in no
					// category keep the default 0.
					int position = 0;
					foreach (string id in mineralIds)
					{
						using (IDbCommand updateCommand = c.CreateCommand())
						{
							// The id is already a quoted literal from the select, so it is
							// inserted without extra quotes.
							updateCommand.CommandText = String.Format("UPDATE Mineral SET Position = '{0}' where Id = {1};", position, id);
							updateCommand.ExecuteNonQuery();
						}
						++position;
					}
				});
		}

		public override void Down()
		{
			throw new NotImplementedException();
		}
	}
}
