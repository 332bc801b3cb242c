/*
 * Rebuilds TileSetResults, replacing the old BseHistogram_Id column with a general Histogram_Id
 * plus nullable PropertyDescriptor_Id and Mineral_Id columns. The existing table is renamed aside,
 * a new one is declared with cascading foreign keys, and three numeric property descriptors are
 * inserted with fresh Ids. The connection delegate then copies every old row across, tags each
 * with the new BSE descriptor, and drops the renamed table. The descriptor dictionary is read only
 * once, so the Id inserted for BSE is the same one written into the copied rows. Down is
 * unsupported.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;

	using Rendario.Applications.SelveLix.Database.Fluent;
	using Rendario.Applications.SelveLix.Utils;

	using FluentMigrator;
	using Rendario.Applications.SelveLix.BasicTypes;
	using Rendario.Applications.SelveLix.BasicTypes.Models;

	[Migration(201511041103)]
	public class MineralTextureHistograms : MeltetraMigration
	{
		public override void Down()
		{
			throw new NotSupportedException();
		}

		public override void Up()
		{
			// The old rows stay under this name until the delegate has copied them, and the table
			// is dropped at the end.
			Rename.Table("TileSetResults").To("old_TileSetResults");

			var tileSetResults = MeltetraCreate.MeltetraTable("TileSetResults");
				tileSetResults.WithColumn("Id").AsGuid().PrimaryKey();
				tileSetResults.WithColumn("TileSet_Id").AsGuid();
				// Deleting or updating a TileSet cascades into its results, and the other three
				// keys behave the same way.
				tileSetResults.SQLiteForeignKey("fk_TileSets", null, "TileSets", "Id").OnDeleteOrUpdate(Rule.Cascade);

				tileSetResults.WithColumn("Histogram_Id").AsGuid();
				tileSetResults.SQLiteForeignKey("fk_Histogram", null, "Histogram", "Id").OnDeleteOrUpdate(Rule.Cascade);

				// Nullable because a result may be tied to a mineral or an atomic number instead
				// of a descriptor.
				tileSetResults.WithColumn("PropertyDescriptor_Id").AsGuid().Nullable();
				tileSetResults.SQLiteForeignKey("fk_PropertyDescriptor", null, "PropertyDescriptor", "Id").OnDeleteOrUpdate(Rule.Cascade);

				tileSetResults.WithColumn("Mineral_Id").AsGuid().Nullable();
				tileSetResults.SQLiteForeignKey("fk_Mineral", null, "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade);
	
				tileSetResults.WithColumn("AtomicNumber").AsInt32().Nullable();

				// Not nullable, so every copied row needs a threshold; the old table supplies one
				// through GetInt32.
				tileSetResults.WithColumn("PorosityThreshold").AsInt32().NotNullable();
				tileSetResults.WithColumn("Porosity").AsFloat().Nullable();

			// NewProperties creates new Guid.NewGuid Ids on every access, so it is read exactly
			// once here; a second read would give BSE an Id that was never inserted.
			var propertiesToAdd = NewPropertyDescriptor.NewProperties;

			var bseProperty = propertiesToAdd["BSE"];
			if (bseProperty == null)
			{
				throw new KeyNotFoundException("Couldn't find BSE");
			}

			Execute.WithConnection((IDbConnection c, IDbTransaction t) =>
				{
					// create the new property descriptors
					foreach (var property in propertiesToAdd)
					{
						var propertyName = property.Key;
						var propertyDefinition = property.Value;

						// The Id goes in as the @Id parameter, and the other values fill the
						// numbered slots. For SpectralMatch, {2} becomes 'Spectral Match %', {9}
						// becomes 100, and {7} becomes the text null, which is unquoted and so
						// yields SQL NULL.
						const string Query = "INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange)" +
						                     " VALUES ( @Id, '{0}', {1}, '{2}', '{3}', {4}, {5}, {6}, {7}, {8}, {9});";
						var command = string.Format(
							Query,
							propertyName,
							(int)NewPropertyDescriptor.DataType,
							propertyDefinition.Unit,
							NewPropertyDescriptor.IsCustom,
							NewPropertyDescriptor.IsOptional,
							(int)NewPropertyDescriptor.ParentType,
							NewPropertyDescriptor.IsMetadata,
							NewPropertyDescriptor.DefaultValue,
							NewPropertyDescriptor.MinRange,
							propertyDefinition.MaxRange);

						using (var com = c.CreateCommand())
						{
							com.Transaction = t;
							com.CommandText = command;
							com.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = propertyDefinition.Id });
							com.ExecuteNonQuery();
						}
					}

					// get old data
					var oldTileSetResults = new List<TileSetResultToBeMigrated>();
					// The old BseHistogram_Id value becomes Histogram_Id in the new table, and
					// Porosity is carried over from the column the old table already has.
					const string GetDataCommand = "SELECT Id, TileSet_Id, BseHistogram_Id, PorosityThreshold, Porosity from old_TileSetResults;";
					using (var com = c.CreateCommand())
					{
						com.Transaction = t;
						com.CommandText = GetDataCommand;
						using (var reader = com.ExecuteReader())
						{
							// All old rows are buffered into the list so that this reader is
							// closed before the inserts run on the same connection and
							// transaction.
							while (reader.Read())
							{
								var id = reader.GetGuid(0);
								var tileSetId = reader.GetGuid(1);
								var histogramId = reader.GetGuid(2);
								var porosityThreshold = reader.GetInt32(3);
								// Porosity is nullable, so it is checked with IsDBNull before
								// GetFloat, and a database null is kept as a null float.
								var porosity = !reader.IsDBNull(4) ? (float?)reader.GetFloat(4) : null;

								oldTileSetResults.Add(
									new TileSetResultToBeMigrated
									{
										Id = id,
										HistogramId = histogramId,
										PorosityThreshold = porosityThreshold,
										TileSetId = tileSetId,
										Porosity = porosity
									});
							}
						}
					}
					
					// migrate data
					foreach (var oldResult in oldTileSetResults)
					{
						// AtomicNumber is written as a literal null, and every row gets the BSE
						// descriptor, because the old table held only BSE histograms.
						var query =
							"INSERT INTO TileSetResults (Id, TileSet_Id, PorosityThreshold, Porosity, Histogram_Id, AtomicNumber, PropertyDescriptor_Id, Mineral_Id)" +
							" VALUES (@Id, @TileSetId, @PorosityThreshold, @Porosity, @HistogramId, null, @PropertyDescriptorId, @Mineral_Id);";

						using (var com = c.CreateCommand())
						{
							com.Transaction = t;
							com.CommandText = query;
							com.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = oldResult.Id });
							com.Parameters.Add(new SQLiteParameter("@TileSetId", DbType.Guid) { Value = oldResult.TileSetId });
							com.Parameters.Add(new SQLiteParameter("@PorosityThreshold", DbType.Int32) { Value = oldResult.PorosityThreshold });
							com.Parameters.Add(new SQLiteParameter("@Porosity", DbType.Single) { Value = oldResult.Porosity });
							com.Parameters.Add(new SQLiteParameter("@HistogramId", DbType.Guid) { Value = oldResult.HistogramId });
							com.Parameters.Add(new SQLiteParameter("@PropertyDescriptorId", DbType.Guid) { Value = bseProperty.Id });
							// No mineral is assigned to migrated rows.
							com.Parameters.Add(new SQLiteParameter("@Mineral_Id", DbType.Guid) { Value = null });

							com.ExecuteNonQuery();
						}
					}

					// drop old table
					using (var com = c.CreateCommand())
					{
						com.Transaction = t;
						// Dropping the table last means a failure earlier in the delegate still
						// leaves old_TileSetResults in place.
						com.CommandText = "DROP TABLE old_TileSetResults";
						com.ExecuteNonQuery();
					}
				});
		}

		/// <summary>
		/// Holds one old row between the read and the insert, with only the columns the copy needs.
		/// </summary>
		private struct TileSetResultToBeMigrated
		{
			public Guid Id { get; set; }

			public Guid TileSetId { get; set; }

			public Guid HistogramId { get; set; }

			public int PorosityThreshold { get; set; }

			public float? Porosity { get; set; }
		}

		/// <summary>
		/// Same shape as the descriptor helper in the later fix migration, except that each
		/// instance takes a random Id at construction.
		/// </summary>
		private class NewPropertyDescriptor
		{
			private NewPropertyDescriptor(int maxRange, string unit)
			{
				// A new random Id is created for each instance, which is why one dictionary read
				// must be shared by the inserts and the row copy.
				this.Id = Guid.NewGuid();
				this.MaxRange = maxRange;
				this.Unit = unit;
			}

			public Guid Id { get; private set; }

			public int MaxRange { get; private set; }

			public string Unit { get; private set; }
			
			#region data we only want from the table
			public static int IsCustom { get { return 0; } }
			public static int MinRange { get { return 0; } }
			public static int IsMetadata { get { return 0; } }
			public static int IsOptional { get { return 0; } }
			public static string DefaultValue { get { return "null"; } }
			public static ParentTypeEnum ParentType { get { return ParentTypeEnum.PropertyDescriptor; } }
			public static TypeEnum DataType { get { return TypeEnum.Numeric; } }
			/// <summary>
			/// Each key becomes the Name column, and the BSE entry is the one looked up for the
			/// copied rows.
			/// </summary>
			public static Dictionary<string, NewPropertyDescriptor> NewProperties
			{
				get
				{
					// not at all a comprehensive list of the new properties
					// not fully initialized either. 
					return new Dictionary<string, NewPropertyDescriptor>
					       {
						       { "BSE", new NewPropertyDescriptor(maxRange: 255, unit: "BSE Intensity") },
						       { "CountRate", new NewPropertyDescriptor(maxRange: 255, unit: "Scaled kcps") },
						       { "SpectralMatch", new NewPropertyDescriptor(maxRange: 100, unit: "Spectral Match %") }
					       };
				}
			}
			#endregion
		}
	}
}
