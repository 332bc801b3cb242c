using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.BasicTypes.Models.Tiles;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database
{
	public static class IXRayDbContextExtensions
	{
		public static void ClearTable<TEntity>(IDbSet<TEntity> tableToClear)
			where TEntity : class
		{
			// The rows are copied to an array before removal so the set is not modified while it
			// is being enumerated.
			TEntity[] items = tableToClear.ToArray();
			// ReSharper disable once PossibleNullReferenceException
			if (tableToClear is DbSet<TEntity> set)
			{
				// RemoveRange marks all rows deleted in one call; the per-item loop below covers
				// other IDbSet implementations.
				set.RemoveRange(items);
			}
			else
			{
				foreach (TEntity toDelete in items)
				{
					tableToClear.Remove(toDelete);
				}
			}
		}

		/// <summary>
		/// Updates (overwrite) the stitching information to the database.
		/// </summary>
		/// <param name="context">Data context to use.</param>
		/// <param name="tileSet">Tile set to use for a foreign key to the AcquisitionTiles.</param>
		/// <param name="stitchInformation">Items to insert.</param>
		public static void SetStitchInformation(this IXRayDbContext context, TileSet tileSet, StitchInformation stitchInformation)
		{
			// Old tiles and visibility rows are cleared and saved first, so a null
			// stitchInformation leaves the tile set with no stitching at all.
			ClearTable(context.AcquisitionTiles);
			ClearTable(context.AcquisitionTileVisibility);
			tileSet.StitchInformationStore = null;
			// This save runs before the new rows are added, so the old rows are deleted in a
			// separate batch from the inserts.
			context.SaveChanges();

			if (stitchInformation != null)
			{
				tileSet.StitchInformationStore = JsonConvert.SerializeObject(stitchInformation);
				// The acquisition tiles must be added before the visible areas, because each
				// visibility row refers to its acquisition tile.
				List<AcquisitionTiles> allAcquisisitionTiles = PopulateAcquisitionTileLocations(context, tileSet, stitchInformation);
				PopulateVisibleTileLocations(context, tileSet, stitchInformation, allAcquisisitionTiles);
			}

			context.SaveChanges();
		}

		/// <summary>
		/// Gets the stitching information from the database.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <param name="tileSet">The tileset to get the information for.</param>
		/// <returns>Stitch information reconstructed from the database.</returns>
		public static StitchInformation GetStitchInformation(this IXRayDbContext context, TileSet tileSet)
		{
			// lookup the measurement size
			MeasurementSize measurementSize = context.MeasurementSizeView.FirstOrDefault(o => o.TilesetId == tileSet.Id);
			// Without a measurement size for this tile set there is nothing to rebuild, so null is
			// returned, the same as for an empty store.
			if (measurementSize == null)
			{
				return null;
			}

			var measurementSizeForTileSet = new Size(measurementSize.MeasurementWidthPixels, measurementSize.MeasurementHeightPixels);

			// get the tiles acquired from the micrscope
			Dictionary<Point, Tile> tileByLocation = context.AcquisitionTiles.AsNoTracking().ToList().ToDictionary(o => o.TileId, o => new Tile(o.TileId, o.Bounds));

			var visibleTiles = context.AcquisitionTileVisibility.Select(t => new
			{
				t.TileX, t.TileY,
				t.X, t.Y, t.Width, t.Height
			}).ToList();
			var visibleGroupedByTileId = visibleTiles.GroupBy(t => new Point(t.TileX, t.TileY));

			var visibleTilesByTile = new Dictionary<Tile, List<Rectangle>>();
			foreach (var visibleTilesForPosition in visibleGroupedByTileId)
			{
				Point location = visibleTilesForPosition.Key;
				// Every visibility row must have a matching acquisition tile at the same grid
				// position, otherwise the indexer throws KeyNotFoundException.
				Tile tile = tileByLocation[location];
				var visilbeAreas = new List<Rectangle>();
				visibleTilesByTile.Add(tile, visilbeAreas);
				foreach (var visibleArea in visibleTilesForPosition)
				{
					var rectangle = new Rectangle(visibleArea.X, visibleArea.Y, visibleArea.Width, visibleArea.Height);
					visilbeAreas.Add(rectangle);
				}
			}

			return new StitchInformation(measurementSizeForTileSet, visibleTilesByTile);
		}

		/// <summary>
		/// Adds the AcquisitionTileVisibility to the database. 
		/// </summary>
		/// <param name="context">Context to use.</param>
		/// <param name="tileSet">Tile set to add items with.</param>
		/// <param name="stitchInformation">Items to insert.</param>
		/// <param name="allAcquisisitionTiles"></param>
		private static void PopulateVisibleTileLocations(IXRayDbContext context, TileSet tileSet, StitchInformation stitchInformation, List<AcquisitionTiles> allAcquisisitionTiles)
		{
			// insert the acquisition tile visibility
			var visibleAreaToInsert = new List<AcquisitionTilePartVisible>();
			// Tiles with no visible rectangles add no rows, so they come back from
			// GetStitchInformation without an entry in the visibility map.
			foreach (Tile tile in stitchInformation.Tiles)
			{
				// by using the tile within the actual stitch information, we get any changes
				// to the visible areas, if they have been changed
				ITile inMemoryTile = stitchInformation.TilesById[tile.TileId];
				AcquisitionTiles acquisitionTiles =
					allAcquisisitionTiles.FirstOrDefault(
						t => t.TileId == inMemoryTile.TileId);
				if (acquisitionTiles == null)
				{
					// The tile list is built from the same stitch information, so a missing tile
					// means TilesById and Tiles disagree.
					throw new RowNotInTableException($"Could not find acquisition tile for {inMemoryTile.TileId}");
				}
				foreach (Rectangle visibleArea in inMemoryTile.GetVisibleRectangles())
				{
					visibleAreaToInsert.Add(new AcquisitionTilePartVisible(acquisitionTiles, tileSet, visibleArea));
				}
			}

			context.AcquisitionTileVisibility.AddRange(visibleAreaToInsert);
		}

		/// <summary>
		/// Adds the AcquisitionTiles to the database. 
		/// </summary>
		/// <param name="context">Context to use.</param>
		/// <param name="tileSet">Tile set to add items with.</param>
		/// <param name="stitchInformation">Items to insert.</param>
		private static List<AcquisitionTiles> PopulateAcquisitionTileLocations(IXRayDbContext context, TileSet tileSet, StitchInformation stitchInformation)
		{
			// insert the acquisition tiles first - we need these IDs for the next bit
			var tilesToInsert = new List<AcquisitionTiles>();
			// ReSharper disable once RedundantOrderByName
			IOrderedEnumerable<KeyValuePair<Point, ITile>> keyValuePairs = stitchInformation.TilesById.OrderBy(o => o.Key.Y).ThenBy(o => o.Key.X);
			var acquisitionPerformanceByTileIndex = context.AcquisitionPerformanceMetrics.Select(ap => new
			{
				ap.Id,
				ap.TileX,
				ap.TileY
			}).ToList();
			foreach (KeyValuePair<Point, ITile> kvp in keyValuePairs)
			{
				Point gridReferencIndex = kvp.Value.TileId;
				Rectangle tileWithoutOffset = kvp.Value.AcquisitionRegion;
				// The performance metric id is null when no metric was recorded for that grid
				// position.
				var addOn = new AcquisitionTiles(
					acquisitionPerformanceByTileIndex.FirstOrDefault(
						o => o.TileX == gridReferencIndex.X && o.TileY == gridReferencIndex.Y)?.Id,
						tileSet, kvp.Key,  tileWithoutOffset);
				tilesToInsert.Add(addOn);
			}
			context.AcquisitionTiles.AddRange(tilesToInsert);
			return tilesToInsert;
		}

		/// <summary>
		/// Gets the composition properties of the particles from the database.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <returns>A query that can be used to iterate the particles from the database.</returns>
		public static IQueryable<Particle> Particles(this IXRayDbContext context)
		{
			// Rows with an empty id stand for the background and are left out.
			return context.ParticlesWithBackground.Where(p => p.Id != Guid.Empty);
		}

		/// <summary>
		/// Gets the particles with all their properties from the database.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <returns>A query that can be used to iterate the particles from the database.</returns>
		public static IQueryable<Particle> ParticlesWithProperties(this IXRayDbContext context)
		{
            // Particles whose stored status is null count as okay, so the comparison is against
            // null.
            string okayParticleStatus = null; // Only interested in "okay" particles

			return context
				.ParticlesWithBackground
				.AsNoTracking()
				.Include(p => p.PropertyData)
				.Include(p => p.CompositionProperty)
				.Where(p => p.Id != Guid.Empty && p.StatusStoredAsString == okayParticleStatus);
		}

		/// <summary>
		/// Gets the composition properties of the grains from the database.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <returns>A query that can be used to iterate the particles from the database.</returns>
		public static IQueryable<Grain> Grains(this IXRayDbContext context)
		{
			return context.GrainsWithBackground.Where(g => g.Id != Guid.Empty);
		}

		/// <summary>
		/// Gets the grains with all their properties from the database.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <returns>A query that can be used to iterate the particles from the database.</returns>
		public static IQueryable<Grain> GrainsWithProperties(this IXRayDbContext context)
		{
			// Grains are filtered by the status of their owning particle, with null meaning okay.
			string okayParticleStatus = null; // Only interested in "okay" particles
			return context
				.GrainsWithBackground
				.AsNoTracking()
				.Include(g => g.PropertyData)
				.Where(g => g.Id != Guid.Empty && g.Particle.StatusStoredAsString == okayParticleStatus);
		}

		/// <summary>
		/// Gets the grains with all the data associated.
		/// </summary>
		/// <param name="context">The data context to use.</param>
		/// <param name="batchSize">
		/// The upper bound of the number of grains that will be returned. Batches will overlap one another, as grains that are split across tiles will be protected from re-extraction.
		/// </param>
		/// <param name="batchNumber">Which batch to grab. Must be less than the total number of batches.</param>
		/// <param name="filter">The filter to apply.</param>
		public static IQueryable<Grain> GetGrainsBatch(this IXRayDbContext context, int batchSize, int batchNumber, System.Linq.Expressions.Expression<Func<Grain, bool>> filter = null)
		{
			// Ordering by pixel area before Skip and Take keeps the batch boundaries stable; batch
			// 2 with size 100 skips the 200 largest grains.
			IQueryable<Grain> grains = context.GrainsWithBackground
				.OrderByDescending(g => g.PropertyData.PixelArea)
				.Skip(batchSize * batchNumber)
				.Take(batchSize);
			// The filter is applied after Take, so a batch can return fewer than batchSize grains.
			if (filter != null)
			{
				grains = grains.Where(filter);
			}
			return grains.AsNoTracking();
		}

		/// <summary>
		/// Gets a summary of grains on a per-mineral basis.
		/// </summary>
		/// <param name="dbContext">The db context to use.</param>
		/// <param name="totalGrainsPerMineral">The resulting grains summary. This will be cleared and populated.</param>
		/// <param name="includeBackground">If true, the background will be included in the tally. Otherwise, it will not.</param>
		public static void LoadAllCompositionalRangesFound(this IXRayDbContext dbContext, Dictionary<Guid, int> totalGrainsPerMineral, bool includeBackground = false)
		{
			var sqlBuilder = new System.Text.StringBuilder("select g.CompositionalRangeId as CompositionalRangeId, count(*) as NumGrains from Grains g");
			if (!includeBackground)
			{
				// GUIDs are compared as a blob literal; the all-empty id marks background grains.
				sqlBuilder.AppendFormat(" where g.CompositionalRangeId != X'{0}'", Welteren.Utils.Common.Databases.DatabaseGuidFactory.AsHexString(Guid.Empty));
			}
			sqlBuilder.Append(" group by g.CompositionalRangeId");
			string sqlCommand = sqlBuilder.ToString();

			// The dictionary is cleared before the query, so a failing query leaves it empty.
			totalGrainsPerMineral.Clear();
			// The connection is opened only if closed and is left open afterwards.
			if (dbContext.DbConnection.State == ConnectionState.Closed)
			{
				dbContext.DbConnection.Open();
			}
			using (IDbCommand command = dbContext.DbConnection.CreateCommand())
			{
				command.CommandText = sqlCommand;
				using (IDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						Guid compositionalRangeId = reader.GetGuid(0);
						int numGrains = reader.GetInt32(1);
						// Group by yields one row per id, so each key is written once.
						totalGrainsPerMineral[compositionalRangeId] = numGrains;
					}
				}
			}
		}
	}
}
