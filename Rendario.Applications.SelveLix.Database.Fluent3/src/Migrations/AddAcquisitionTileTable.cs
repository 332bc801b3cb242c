/*
 * Adds the AcquisitionTiles table and fills it with one row per stitched tile, taken from the JSON
 * stitch information stored on the TileSets row. A global-coordinate view over MeasuredPoints and
 * a tile-coordinate index are then built on top of it. Up queues four steps in order: create the
 * table, run a connection-level callback that reads TileSets and AcquisitionPerformance inside the
 * migration transaction and inserts the tiles, create the view, and create the index.
 */
using FluentMigrator;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202305181015)]
public class AddAcquisitionTileTable : Migration
{
	/// <summary>
	/// Each point is shifted by its tile's origin. A point at (10, 20) in a tile whose X, Y is
	/// (1000, 2000) becomes (1010, 2020). The inner join on TileX/TileY drops points whose tile has
	/// no AcquisitionTiles row.
	/// </summary>
	private const string CreateMeasuredPointGlobalView = @"
CREATE VIEW MeasuredPointGlobalView AS
-- This view is to show the raw position of each xray in the measurement, projected into the stitch coordinate system.
-- It does not resolve ambiguities from overlapping tiles on purpose
SELECT 
    mp.Id as MeasuredPointId,
    mp.PositionX + aqt.X as GlobalX,
    mp.PositionY + aqt.Y as GlobalY,
	mp.RepresentedRegionBounds_MinX + aqt.X as GlobalRegionBounds_MinX,
	mp.RepresentedRegionBounds_MinY + aqt.Y as GlobalRegionBounds_MinY,
	mp.RepresentedRegionBounds_MaxX + aqt.X as GlobalRegionBounds_MaxX,
	mp.RepresentedRegionBounds_MaxY + aqt.Y as GlobalRegionBounds_MaxY
FROM MeasuredPoints mp
JOIN 
    AcquisitionTiles aqt on mp.TileX = aqt.TileX AND mp.TileY = aqt.TileY";


	private const string CreateAcquisitionTileIndex = @"
CREATE INDEX 'IX_AcquisitionTiles_TileX_TileY' 
ON 'AcquisitionTiles' 
(
	'TileX' ASC, 
	'TileY' ASC
)";

	public override void Up()
	{
		CreateAcquisitionTileTable();

		// This has to run after the table is created and before the view, so the view starts out
		// over populated tiles.
		Execute.WithConnection((c, t) => PopulateAcquisitionTilesTable(c, t));

		Execute.Sql(CreateMeasuredPointGlobalView);
		Execute.Sql(CreateAcquisitionTileIndex);
	}

	private void CreateAcquisitionTileTable()
	{
		Create.Table("AcquisitionTiles")
			.WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
			.WithColumn("TileSet_Id").AsGuid().NotNullable()
				.ForeignKey("fk_TileSets", null, "TileSets", "Id")
				.OnDeleteOrUpdate(Rule.Cascade)
			.WithColumn("TileX").AsInt32().NotNullable()
			.WithColumn("TileY").AsInt32().NotNullable()
			.WithColumn("X").AsInt32().NotNullable()
			.WithColumn("Y").AsInt32().NotNullable()
			.WithColumn("Width").AsInt32().NotNullable()
			.WithColumn("Height").AsInt32().NotNullable();

	}

	/// <summary>
	/// If no stitch information can be read, the table is left empty and the later steps still run.
	/// </summary>
	private static void PopulateAcquisitionTilesTable(IDbConnection c, IDbTransaction t)
	{
		TileSetInfo? ts = ReadStitchInformation(c, t);
		List<AcquisitionPerformance> tilePerf = ReadAcquisitionPerformance(c, t);
		if (ts == null) return;

		PopulateTileset(c, t, ts, tilePerf);
	}

	/// <summary>
	/// Inserts one row per entry in TilesById. Each row takes its tile grid coordinate from the
	/// entry's TileId and its X, Y, Width and Height from the entry's AcquisitionRegion.
	/// </summary>
	private static void PopulateTileset(IDbConnection c, IDbTransaction t, TileSetInfo stitchInformation, List<AcquisitionPerformance> acquisitionTilePerformance)
	{
		string sqlInsert = @"INSERT INTO AcquisitionTiles 
(Id, TileSet_Id, TileX, TileY, X, Y, Width, Height) 
VALUES
(@Id, @TilesetId, @TileX, @TileY, @X, @Y, @Width, @Height)";

		// Sorting by Y and then X inserts the tiles row by row.
		foreach (var kvp in stitchInformation.Stitching.TilesById.OrderBy(o => o.Key.Y).ThenBy(o => o.Key.X))
		{
			// Look up the perf guid
			var tileId = kvp.Value.TileId;
			var region = kvp.Value.AcquisitionRegion;
			// The row reuses the Id of the first AcquisitionPerformance record with the same tile
			// coordinate, so the two tables share keys. Tiles with no such record get a fresh
			// Guid.
			var perfGuid = acquisitionTilePerformance
				.Where(o => o.TileId == tileId)
				.FirstOrDefault()?.Id ?? Guid.NewGuid();

			using var insertCmd = c.CreateCommand();
			insertCmd.Transaction = t;
			insertCmd.CommandText = sqlInsert;
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Id", DbType.Guid) { Value = perfGuid });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@TilesetId", DbType.Guid) { Value = stitchInformation.TilesetId });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@TileX", DbType.Int32) { Value = tileId.X});
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@TileY", DbType.Int32) { Value = tileId.Y });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@X", DbType.Int32) { Value = region.X });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Y", DbType.Int32) { Value = region.Y });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Width", DbType.Int32) { Value = region.Width });
			insertCmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@Height", DbType.Int32) { Value = region.Height });
			insertCmd.ExecuteNonQuery();
		}

	}

	/// <summary>
	/// Pairs a TileSets Id with its deserialized StitchInformation JSON.
	/// </summary>
	class TileSetInfo
	{
		public Guid TilesetId;
		public StitchInformation? Stitching;
	}

	/// <summary>
	/// One AcquisitionPerformance row: its Id plus TileX/TileY packed into a Point for matching
	/// against stitch tile ids.
	/// </summary>
	class AcquisitionPerformance
	{
		public Guid Id;
		public Point TileId;
	}

	/// <summary>
	/// Scans every TileSets row and keeps the last one read. It returns null when the table is
	/// empty.
	/// </summary>
	private static TileSetInfo? ReadStitchInformation(IDbConnection c, IDbTransaction t)
	{
		TileSetInfo? result = null;
		using (var selectCommand = c.CreateCommand())
		{
			selectCommand.Transaction = t;
			selectCommand.CommandText = "SELECT Id,StitchInformation FROM TileSets";
			using var tilesetReader = selectCommand.ExecuteReader();
			while (tilesetReader.Read())
			{
				Guid id = tilesetReader.GetGuid(0);
				// A NULL StitchInformation on any row read ends the scan with null, even if an
				// earlier row was valid.
				if (DBNull.Value.Equals(tilesetReader[1])) return null;
				StitchInformation? si = JsonConvert.DeserializeObject<StitchInformation>( tilesetReader.GetString(1));
				result = new TileSetInfo()
				{
					TilesetId = id,
					Stitching = si
				};
			}
		}
		return result;
	}


	/// <summary>
	/// Loads every AcquisitionPerformance row. The result is empty when the table has none.
	/// </summary>
	private static List<AcquisitionPerformance> ReadAcquisitionPerformance(IDbConnection c, IDbTransaction t)
	{
		List<AcquisitionPerformance> results = new();
		using (var selectCommand = c.CreateCommand())
		{
			selectCommand.Transaction = t;
			selectCommand.CommandText = "SELECT ID, TileX, TileY from AcquisitionPerformance";
			using var tilesetReader = selectCommand.ExecuteReader();

			while (tilesetReader.Read())
			{
				Guid id = tilesetReader.GetGuid(0);
				int tileX = tilesetReader.GetInt32(1);
				int tileY = tilesetReader.GetInt32(2);

				results.Add(new AcquisitionPerformance()
				{
					Id = id,
					TileId = new Point(tileX, tileY)
				});
			}
		}
		return results;
	}


	public override void Down()
	{
		throw new NotImplementedException();
	}
}
