/*
 * Replaces every PropertyDescriptor row named BSE, CountRate or SpectralMatch with one row per
 * name that has a fixed Id, all inside one FluentMigrator connection delegate. For each name it
 * first collects the Ids already stored under that name and then inserts the replacement row. Once
 * every name is done, each TileSetResults reference to a collected Id is pointed at its
 * replacement, and only after that are the collected rows deleted. A dictionary keyed by
 * replacement Id carries the collected Ids from the first phase into the last two. Down is
 * unsupported, so the step is one-way.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.Linq;

	using Rendario.Applications.SelveLix.BasicTypes;
	using Rendario.Applications.SelveLix.BasicTypes.Models;
	using Rendario.Applications.SelveLix.Database.Fluent;

	using FluentMigrator;

	[Migration(201511061613)]
	public class FixDuplicateBsePropertyDescriptor : MeltetraMigration
	{
		public override void Down()
		{
			throw new NotSupportedException();
		}

		public override void Up()
		{
			// Read once; because the Ids come from Guid.Parse, every run inserts the same three
			// Ids.
			var updatedPropertyDescriptors = LessMuntedPropertyDescriptor.NewProperties;

			Execute.WithConnection((IDbConnection c, IDbTransaction t) =>
				{
					// Maps each replacement Id to the old Ids found under the same name; the
					// update and delete phases both read from it.
					var propDescriptorGuidsToReplaceWithUpdatedGuid = new Dictionary<Guid, List<Guid>>();

					foreach (var prop in updatedPropertyDescriptors)
					{
						var name = prop.Key;
						var propDefinition = prop.Value;
						// The entry is created even when no old row exists, leaving an empty list,
						// so the insert still runs and the update loop simply skips that name.
						propDescriptorGuidsToReplaceWithUpdatedGuid[propDefinition.Id] = new List<Guid>();
						// for each prop name, find all guids with that name which we'll call "oldPropDescriptorGuids" and store them for later reference
						// create new prop descriptor with new guid
						// back in TileSetResults replace the oldPropDescriptorGuids with the new prop descriptor guid
						// then delete the old prop descriptors
						var getCurrentDescriptorGuidsQuery = $"SELECT Id from PropertyDescriptor WHERE Name = '{name}'";
						// This query runs before the insert below, so the list holds only rows
						// that existed before this migration and never the replacement row itself.
						using (var com = c.CreateCommand())
						{
							com.Transaction = t;
							com.CommandText = getCurrentDescriptorGuidsQuery;
							using (var reader = com.ExecuteReader())
							{
								while (reader.Read())
								{
									var id = reader.GetGuid(0);
									propDescriptorGuidsToReplaceWithUpdatedGuid[propDefinition.Id].Add(id);
								}
							}
						}

						// create property descriptors
						var createPropDescriptor = $"INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange)" +
						                           $" VALUES ( @Id, '{name}', {(int)LessMuntedPropertyDescriptor.DataType}, '{propDefinition.Unit}', '{LessMuntedPropertyDescriptor.IsCustom}', {LessMuntedPropertyDescriptor.IsOptional}, {(int)LessMuntedPropertyDescriptor.ParentType}, {LessMuntedPropertyDescriptor.IsMetadata}, {LessMuntedPropertyDescriptor.DefaultValue}, {LessMuntedPropertyDescriptor.MinRange}, {propDefinition.MaxRange});";

						// Only Id is bound as a parameter; the other values are formatted into the
						// text. For BSE this writes unit 'BSE Intensity' with MinRange 0 and
						// MaxRange 255, and DefaultValue becomes an unquoted null.
						using (var com = c.CreateCommand())
						{
							com.Transaction = t;
							com.CommandText = createPropDescriptor;
							com.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = propDefinition.Id });
							com.ExecuteNonQuery();
						}
					}

					// update references in TileSetResults
					var queryUpdateTileSetResults =
						"UPDATE TileSetResults SET PropertyDescriptor_Id=@UpdatedPropertyDescriptorId WHERE PropertyDescriptor_Id=@OldPropertyDescriptorId";

					// If BSE had two old rows, A and B, this issues two UPDATEs, moving rows that
					// reference A and rows that reference B onto the fixed BSE Id.
					foreach (var updatedPropGuidToListOfOldGuids in propDescriptorGuidsToReplaceWithUpdatedGuid)
					{
						var updatedPropertyDescriptorId = updatedPropGuidToListOfOldGuids.Key;
						var oldPropertyDescriptorIds = updatedPropGuidToListOfOldGuids.Value;
						foreach (var oldPropertyDescriptorId in oldPropertyDescriptorIds)
						{
							using (var com = c.CreateCommand())
							{
								com.Transaction = t;
								com.CommandText = queryUpdateTileSetResults;
								com.Parameters.Add(new SQLiteParameter("@UpdatedPropertyDescriptorId", DbType.Guid) { Value = updatedPropertyDescriptorId });
								com.Parameters.Add(new SQLiteParameter("@OldPropertyDescriptorId", DbType.Guid) { Value = oldPropertyDescriptorId });
								com.ExecuteNonQuery();
							}
						}
					}

					// delete old descriptors
					var queryDeleteOldPropertyDescriptors = "DELETE FROM PropertyDescriptor WHERE Id=@Id";

					// Flattens the lists for all names into one set, so each old descriptor gets a
					// single DELETE.
					var uniqueListofOldPropDesc = propDescriptorGuidsToReplaceWithUpdatedGuid.SelectMany((d) => d.Value).Distinct().ToList();
					foreach (var propid in uniqueListofOldPropDesc)
					{
						using (var com = c.CreateCommand())
						{
							com.Transaction = t;
							com.CommandText = queryDeleteOldPropertyDescriptors;
							com.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = propid });
							com.ExecuteNonQuery();
						}
					}
				});
		}

		/// <summary>
		/// Pairs each per-property value (Id, MaxRange, Unit) with static values that are the same
		/// for every inserted descriptor.
		/// </summary>
		private class LessMuntedPropertyDescriptor
		{
			/// <summary>
			/// Private, so the only instances are the ones NewProperties builds.
			/// </summary>
			private LessMuntedPropertyDescriptor(Guid guid, int maxRange, string unit)
			{
				this.Id = guid;
				this.MaxRange = maxRange;
				this.Unit = unit;
			}

			public Guid Id { get; private set; }

			public int MaxRange { get; private set; }

			public string Unit { get; private set; }

			#region data we only want from the table

			public static int IsCustom
			{
				get
				{
					return 0;
				}
			}

			public static int MinRange
			{
				get
				{
					return 0;
				}
			}

			public static int IsMetadata
			{
				get
				{
					return 0;
				}
			}

			public static int IsOptional
			{
				get
				{
					return 0;
				}
			}

			public static string DefaultValue
			{
				get
				{
					// Returned as the text null, which the insert places without quotes so the
					// column receives SQL NULL.
					return "null";
				}
			}

			public static ParentTypeEnum ParentType
			{
				get
				{
					return ParentTypeEnum.PropertyDescriptor;
				}
			}

			public static TypeEnum DataType
			{
				get
				{
					return TypeEnum.Numeric;
				}
			}

			/// <summary>
			/// Builds a new dictionary on each access; the keys are written into the Name column
			/// and used for the lookup by name.
			/// </summary>
			public static Dictionary<string, LessMuntedPropertyDescriptor> NewProperties
			{
				get
				{
					// not at all a comprehensive list of the new properties
					// not fully initialized either. 
					return new Dictionary<string, LessMuntedPropertyDescriptor>
					           {
						           {
							           "BSE",
							           new LessMuntedPropertyDescriptor(
								           Guid.Parse("799C3BFA-7957-4F0F-B3ED-C97DAC48EEF5"),
								           maxRange: 255,
								           unit: "BSE Intensity")
						           },
						           {
							           "CountRate",
							           new LessMuntedPropertyDescriptor(
								           Guid.Parse("4A83048E-3598-4B73-867C-8A82B07CE063"),
								           maxRange: 255,
								           unit: "Scaled kcps")
						           },
						           {
							           "SpectralMatch",
							           new LessMuntedPropertyDescriptor(
								           Guid.Parse("6FB1CC7D-8E32-472E-9384-5B52FF73379A"),
								           maxRange: 100,
								           unit: "Spectral Match %")
						           }
					           };
				}
			}

			#endregion
		}
	}
}
