using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This class is used to update a pre-existing database, Please see the FluentMigratorRunner.UpgradeDatabase() method.
    /// </summary>
    [Migration(202102251509)]
    public class AddLongCountToGrainProperty : MeltetraMigration
    {
        public override void Up()
        {
            //Add the IsLongAcquisition bool column to the GrainProperty table. Default false
            Alter.Table("GrainProperty")
                .AddColumn("IsLongAcquisition")
                .AsBoolean()
                .NotNullable()
                .WithDefaultValue(false);

            // The lookup runs inside the migration transaction, after the column is added, so
            // every grain starts as false and only matched grains are set to true.
            Execute.WithConnection((c, t) =>
            {
                //Get the global coordinate of all measured points that are long counts
                var lcCoordinates = GetLongCountGlobalCoordinates(c, t);
                //Find all grains that have a pixel in the above global coordinates
                var lcGrains = FindLongCountGrains(c, t, lcCoordinates);
                //Write back to the DB
                WriteLongCountGrainColumn(c, t, lcGrains);
            });
        }

        /// <summary>
        /// One prepared command is reused with a single parameter whose value changes per grain. An
        /// empty list issues no updates.
        /// </summary>
        private void WriteLongCountGrainColumn(IDbConnection c, IDbTransaction t, List<Guid> longCountGrains)
        {
            using var cmd = c.CreateCommand();
            var pId = new System.Data.SQLite.SQLiteParameter("@id", DbType.Guid);
            cmd.CommandText = "UPDATE GrainProperty SET IsLongAcquisition = 1 WHERE Id = @id";
            cmd.Transaction = t;
            cmd.Parameters.Add(pId);
            //Mark each long acquisition grain
            foreach (var lcGrainId in longCountGrains)
            {
                pId.Value = lcGrainId;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the points inside the bounds and removes them from the shared set. Each
        /// long-count point can then mark at most one grain, and later grains test fewer points.
        /// </summary>
        private static IEnumerable<Point> FindPointsInsideRectangle(HashSet<Point> points, Rectangle bounds)
        {
            var pointsInside = new ConcurrentBag<Point>();
            // The containment test runs in parallel into a concurrent bag. The removal from the
            // HashSet happens afterwards on this thread, because HashSet is not safe for
            // concurrent writes.
            Parallel.ForEach(points, p =>
            {
                //Collect all points that are inside this grain region
                if (bounds.Contains(p))
                {
                    pointsInside.Add(p);
                }
            });

            foreach (var point in pointsInside)
            {
                points.Remove(point);
            }

            return pointsInside;
        }
        /// <summary>
        /// Scans every grain once. The coordinate set shrinks as matches are consumed, so a point
        /// lying in overlapping bounds counts only for the first grain read.
        /// </summary>
        private List<Guid> FindLongCountGrains(IDbConnection c, IDbTransaction t, HashSet<Point> longCountCoordinates)
        {
            var longCountGrains = new List<Guid>();
            // With no long-count points, the grain table is never queried.
            if (!longCountCoordinates.Any())
                return longCountGrains;
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT g.Id,g.RegionBounds_MinX,g.RegionBounds_MinY,g.RegionBounds_MaxX,g.RegionBounds_MaxY FROM Grains g";
            cmd.Transaction = t;
            using var grainDataReader = cmd.ExecuteReader();
            while (grainDataReader.Read())
            {
                var grainId = grainDataReader.GetGuid(0);
                var x = grainDataReader.GetInt32(1);
                var y = grainDataReader.GetInt32(2);
                var xMax = grainDataReader.GetInt32(3);
                var yMax = grainDataReader.GetInt32(4);

                // Width and height come from max minus min. For example, min (10,20) and max
                // (15,26) give a 5 by 6 rectangle. Rectangle.Contains treats the max edges as
                // outside.
                var bounds = new Rectangle(x, y, xMax - x, yMax - y);
                var lcCoords = FindPointsInsideRectangle(longCountCoordinates, bounds);
                if (lcCoords.Any())
                {
                    //Found some LC: count this grain
                    longCountGrains.Add(grainId);
                }
            }

            return longCountGrains;
        }

        /// <summary>
        /// Find all of the global coordinates of measured points that are long counts
        /// </summary>
        private HashSet<Point> GetLongCountGlobalCoordinates(IDbConnection c, IDbTransaction t)
        {
            // A set, so pixels repeated across rows collapse to one coordinate.
            var globalCoordinates = new HashSet<Point>();
            using var cmd = c.CreateCommand();
            cmd.Transaction = t;
            cmd.CommandText = @"
SELECT pc.GlobalPositionX,pc.GlobalPositionY,mp.Id,mp.IsLongAcquisition FROM PixelClassificationSpatialLookup  pc
JOIN MeasuredPoints mp on mp.Id = pc.MeasuredPoint_Id
WHERE mp.IsLongAcquisition<>0;";
            using var dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                var globalX = dataReader.GetInt32(0);
                var globalY = dataReader.GetInt32(1);
                dataReader.GetGuid(2);
                //Each point is a LC point
                globalCoordinates.Add(new Point(globalX, globalY));
            }

            return globalCoordinates;
        }
    }
}
