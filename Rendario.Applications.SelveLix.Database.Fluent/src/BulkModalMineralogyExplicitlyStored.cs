/*
 * Moves bulk modal mineralogy to one project-wide record per tileset, inside a single connection
 * and transaction. If an object named BulkColorModalMass already exists, the migration stops.
 * Otherwise it reads every tileset id and inserts one RegionsOfInterest row per tileset with
 * RoiNumber 0. It sums ModalMinRecords.PixelArea per tileset and compositional range and writes
 * each sum into ModalMinRoiRecords against that tileset's new region. It then creates the
 * BulkColorModalMass view over those rows. The tileset-to-region map must be built before
 * extraction, because every summed row looks up its region in it.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Bulk data used to live in each individual tileset as they were processed.
	/// This has been refactored so that only the bulk applies to the whole project.
	/// </summary>
	[Migration(202101211510)]
	public class BulkModalMineralogyExplicitlyStored : MeltetraMigration
	{
		/// <summary>
		/// RoiNumber written into each new whole-measurement region, and the value the view filters
		/// on, so the two places stay in step.
		/// </summary>
		private const int EntireMeasurementRoiCode = 0;

		public override void Up()
		{
			Execute.WithConnection((c, t) =>
			{
				// Guard against a rerun: the view is created last, so if it exists the inserts
				// below have already been done and would otherwise be duplicated.
				if (WasMigrationRunAlready(c, t)) {
					return;
				}

				//what are all the tilesets
				var tilesetGuids = FindAllTilesetGuids(c, t);
				//ensure each tileset has a "measurement" region of interest record
				var tilesetMeasurementRoiGuids = CreateBulkRegionOfInterestForTilesets(c, t, tilesetGuids);
				//sum the data from ModalMinRecords per tileset
				//then populate ModalMinRoiRecords with the results
				PopulateBulkModalMineralogy(c, t, tilesetMeasurementRoiGuids);
				//create the view on the new model
				CreateBulkColorModalMassView(c, t);
			});
		}

		private bool WasMigrationRunAlready(IDbConnection c, IDbTransaction t) {

			using (IDbCommand dbCommad = c.CreateCommand()) {
				dbCommad.Transaction = t;
				dbCommad.CommandText = "SELECT COUNT(sql) FROM sqlite_master where name='BulkColorModalMass'";

				// COUNT over sqlite_master comes back as a 64-bit integer, hence the cast to long;
				// any matching object name, not only a view, makes this true.
				long count = (long)dbCommad.ExecuteScalar();
				return count > 0;
			}	
		}

		private void CreateBulkColorModalMassView(IDbConnection c, IDbTransaction t) {
			// The CASE shows just the solid solution name for the range named 'All', and otherwise
			// "solid solution name - range name". MineralWeight is PixelArea times the
			// summed-spectrum density, e.g. 200 × 3.3 = 660. The WHERE clause concatenates the
			// constant into "roi.RoiNumber = 0", so only the whole-measurement regions made here
			// are shown.
			var viewDefinition = "CREATE VIEW BulkColorModalMass AS\r\nSELECT mmr.TileSetId, mmr.compositionalrangeid, ccr.colour AS MineralColor ,\r\n" +
				"CASE ccr.NAME  \r\n" +
				"                                 WHEN 'All' THEN ss.NAME  \r\n" +
				"                                 ELSE ss.NAME  \r\n" +
				"                                                   || ' - ' \r\n" +
				"                                                   || ccr.NAME \r\n" +
				"                        END MineralName,\r\n" +
				"\t\t\t\t\t\tmmr.PixelArea, \r\n" +
				"\t\t\t\t\t\tmmr.PixelArea * sumspectra.Density AS MineralWeight" +
				"\r\nFROM ModalMinRoiRecords mmr" +
				"\r\nJOIN RegionsOfInterest roi on roi.Id = mmr.RegionOfInterestId" +
				"\r\nJOIN solidsolutioncompositionalrange ccr ON mmr.compositionalrangeid = ccr.id " +
				"\r\nJOIN solidsolutioncompositionalrangedefinition crd ON crd.id = ccr.solidsolutioncompositionalrangedefinitionid " +
				"\r\nJOIN solidsolution ss ON ss.id = crd.solidsolutionid " +
				"\r\nJOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId and sumspectra.Tileset_Id = mmr.TilesetId " +
				"\r\nWHERE roi.RoiNumber = " + BulkModalMineralogyExplicitlyStored.EntireMeasurementRoiCode.ToString()
				;

			using (IDbCommand dbCommad = c.CreateCommand()) {
				dbCommad.Transaction = t;
				dbCommad.CommandText = viewDefinition;
				dbCommad.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Reversal is not supported; calling Down throws NotImplementedException.
		/// </summary>
		public override void Down()
		{
			throw new NotImplementedException();
		}

		private static List<Guid> FindAllTilesetGuids(IDbConnection c, IDbTransaction t) {
			var results = new List<Guid>();
			var sql = "SELECT iD FROM TileSets;";
			using (IDbCommand dbCommad = c.CreateCommand()) {
				dbCommad.Transaction = t;
				dbCommad.CommandText = sql;

				// Reads column 0 of each row as a Guid; an empty TileSets table gives an empty
				// list, and every later step then does nothing.
				using (IDataReader reader = dbCommad.ExecuteReader())
				while (reader.Read()) {
					var readGuid = reader.GetGuid(0);
					results.Add(readGuid);
				}
			}
			return results;
		}

		private static Dictionary<Guid, Guid> CreateBulkRegionOfInterestForTilesets(IDbConnection c, IDbTransaction t, List<Guid> tilesets) {
			var results = new Dictionary<Guid, Guid>();
			const string sql = "INSERT INTO RegionsOfInterest " +
				"(Id,TileSetId,RoiNumber,Name,PositionX,PositionY,Width,Height,PixelsXrayed) " +
				"VALUES " +
				"(@Id,@TileSetId,@RoiNumber,@Name,@PositionX,@PositionY,@Width,@Height,NULL)"
				;
			// One region per tileset is inserted unconditionally; the returned dictionary maps
			// tileset id to the new region id.
			foreach (var tilesetGuid in tilesets) {
				using (IDbCommand dbCommad = c.CreateCommand()) {
					dbCommad.Transaction = t;
					dbCommad.CommandText = sql;

					// The region id is generated client-side, so it is known without reading it
					// back and can be stored in the map.
					var roiGuid = DatabaseGuidFactory.NextSequentialGuid();
					dbCommad.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = roiGuid });
					dbCommad.Parameters.Add(new SQLiteParameter("@TileSetId", DbType.Guid) { Value = tilesetGuid });

					dbCommad.Parameters.Add(new SQLiteParameter("@RoiNumber", DbType.Int32) { Value = EntireMeasurementRoiCode });
					dbCommad.Parameters.Add(new SQLiteParameter("@Name", DbType.String) { Value = "Measurement" });
					// Position and size are all zero for this whole-measurement region, and
					// PixelsXrayed is written as NULL in the SQL itself.
					dbCommad.Parameters.Add(new SQLiteParameter("@PositionX", DbType.Int32) { Value = 0 });
					dbCommad.Parameters.Add(new SQLiteParameter("@PositionY", DbType.Int32) { Value = 0 });
					dbCommad.Parameters.Add(new SQLiteParameter("@Width", DbType.Int32) { Value = 0 });
					dbCommad.Parameters.Add(new SQLiteParameter("@Height", DbType.Int32) { Value = 0 });

					dbCommad.ExecuteNonQuery();

					results[tilesetGuid] = roiGuid;
				}
			}
			return results;
		}

		private static void PopulateBulkModalMineralogy(IDbConnection c, IDbTransaction t, Dictionary<Guid, Guid> tilesetMeasurementRoiGuids) {
			var tilesetModalMineralogy = ExtractModalMineralogy(c, t, tilesetMeasurementRoiGuids);
			foreach (var tilesetModal in tilesetModalMineralogy) {
				var tilesetGuid = tilesetModal.Tileset;
				var roiGuid = tilesetModal.RegionOfInterest;
				// Writes one ModalMinRoiRecords row for each (tileset, compositional range) sum,
				// linked to the tileset's measurement region and given a fresh sequential id.
				foreach(var modalPair in tilesetModal.ModalMineralogy) {
					var compRangeGuid = modalPair.Key;
					var volume = modalPair.Value;

					using (IDbCommand dbCommad = c.CreateCommand()) {
						dbCommad.Transaction = t;
						dbCommad.CommandText = "INSERT INTO ModalMinRoiRecords (Id, RegionOfInterestId, CompositionalRangeId, TileSetId, PixelArea) " +
							"VALUES (@Id, @RegionOfInterestId, @CompositionalRangeId, @TileSetId, @PixelArea)";

						dbCommad.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = DatabaseGuidFactory.NextSequentialGuid() });
						dbCommad.Parameters.Add(new SQLiteParameter("@RegionOfInterestId", DbType.Guid) { Value = roiGuid });
						dbCommad.Parameters.Add(new SQLiteParameter("@CompositionalRangeId", DbType.Guid) { Value = compRangeGuid });
						dbCommad.Parameters.Add(new SQLiteParameter("@TileSetId", DbType.Guid) { Value = tilesetGuid });
						dbCommad.Parameters.Add(new SQLiteParameter("@PixelArea", DbType.Double) { Value = volume});
						dbCommad.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Holds one tileset's summed pixel areas, keyed by compositional range id, together with
		/// the region they will be stored against.
		/// </summary>
		private class TilesetModalMineralogy {
			public Guid Tileset { get; set; }
			public Guid RegionOfInterest { get; set; }
			public Dictionary<Guid, double> ModalMineralogy { get; } = new Dictionary<Guid, double>();
		}

		private static List<TilesetModalMineralogy> ExtractModalMineralogy(IDbConnection c, IDbTransaction t, Dictionary<Guid, Guid> tilesetMeasurementRoiGuids) {
			var results = new List<TilesetModalMineralogy>();
			// GROUP BY yields one row per tileset and range pair, e.g. three old rows with areas
			// 10, 20 and 5 for the same pair become one row with 35.
			string sql = "SELECT mmr.TileSetId, mmr.compositionalrangeid, SUM(mmr.PixelArea) FROM ModalMinRecords mmr GROUP BY mmr.TileSetId,mmr.CompositionalRangeId";
			using (IDbCommand dbCommad = c.CreateCommand()) {
				dbCommad.Transaction = t;
				dbCommad.CommandText = sql;

				using (IDataReader reader = dbCommad.ExecuteReader()) {
					while (reader.Read()) {
						var tileset = reader.GetGuid(0);
						var compRange = reader.GetGuid(1);
						var volume = reader.GetDouble(2);
						// Throws KeyNotFoundException if ModalMinRecords names a tileset that was
						// not in TileSets when the region map was built.
						var tilesetForeignKey = tilesetMeasurementRoiGuids[tileset];

						//Get existing, or make a new one and add it to the results
						var existingTilesetModal = results.FirstOrDefault(tilesetModal => tilesetModal.Tileset == tileset);
						// Linear search over the tilesets gathered so far; each tileset gets one
						// entry, created the first time one of its rows is read.
						if (existingTilesetModal == null) {
							existingTilesetModal = new TilesetModalMineralogy() { Tileset = tileset, RegionOfInterest= tilesetForeignKey };
							results.Add(existingTilesetModal);
						}
						// Because GROUP BY makes each pair unique, this assignment adds a new key
						// and never overwrites an earlier sum.
						existingTilesetModal.ModalMineralogy[compRange] = volume;
					}
				}
			}

			return results;
		}
	}
}
