/*
 * Migration 202411131016 replaces MeasurementDurationView, which estimates acquisition time for
 * each tile set from the timing rows in AcquisitionPerformance.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202411131016)]
    public class MeasurementDurationData : Migration
    {
        /// <summary>
        /// IF EXISTS lets the drop succeed on databases that never had the view.
        /// </summary>
        private const string DropOldMeasurementDurationView = "DROP VIEW IF EXISTS MeasurementDurationView";
        /// <summary>
        /// LEAD over start times pairs each tile's end with the next tile's start. Multiplying
        /// julianday differences by 86400 gives seconds, and the smallest gap is the per-tile BSE
        /// plus stage-move estimate. For example, an end at 10:00:05 and a next start at 10:00:08
        /// give 3 seconds. With one tile there is no gap. COALESCE then uses the first TileSets
        /// row: its width/pixel times height/pixel times dwell microseconds, divided by 1,000,000.
        /// </summary>
        private const string CreateMeasurementDurationView =
@"
CREATE VIEW MeasurementDurationView AS
-- This view estimates the total acquisition time by summing the individual logged time for each tile (which logs EDS time)
-- and estimates the BSE acquisition time (per tile) by looking at the delta between finishing a tile and starting the next tile
WITH BseTileStatisTics(EstimatedBseScanTimeAndStageMoveTime) AS
(
   WITH PerTileBseTime(MapsBseTime) AS
   (
       WITH TileMeasurementTimes (ThisTileEndTime, NextTileStartTime) AS
       (
           SELECT 
               julianday(ap.MeasurementEndTime),
               julianday((LEAD(ap.MeasurementStartTime, 1) OVER (ORDER BY ap.MeasurementStartTime)))
           FROM AcquisitionPerformance ap
       )
       -- arrange the end-time of a tile with the start-time of the next tile in the same row; translated into seconds
       SELECT 86400 * (NextTileStartTime - ThisTileEndTime) AS MapsBseTime
       FROM TileMeasurementTimes tmt
       WHERE tmt.NextTileStartTime IS NOT NULL
   )
   SELECT 
       -- find the minimum delay between finishing a tile and starting the next one 
       COALESCE(
			-- if we have >=2 tiles then we can semi-accurately estimate the BSE+stage movement time by the minimum of the results so far
			MIN(MapsBseTime), 
			-- if we only have 1 tile, estimate the BSE time from the size of the BSE data and the BSE dwell time (and there isn't any stage movement time)
			(SELECT ts.TotalHorizontalMicrons / ts.PixelSizeMicrons * ts.TotalVerticalMicrons / ts.PixelSizeMicrons * ts.BseDwellTimeMicroseconds / 1000000 FROM TileSets ts LIMIT 1)
		) AS EstimatedBseScanTimeAndStageMoveTime
   FROM PerTileBseTime
)
SELECT 
   ts.Id,
   86400 * SUM(julianday(ap.MeasurementEndTime) - julianday(ap.MeasurementStartTime)) + COUNT(ap.id) * EstimatedBseScanTimeAndStageMoveTime AS AcquisitionDurationSeconds,
   EstimatedBseScanTimeAndStageMoveTime as EstimatedBseAndStageMovePerTileSeconds,
   count(ap.id) as NumTiles,
   count(ap.id) * EstimatedBseScanTimeAndStageMoveTime as EstimatedBseTimeSeconds,
   86400 * SUM(julianday(ap.MeasurementEndTime) - julianday(ap.MeasurementStartTime)) as EdsDurationSeconds,
   ts.ElapsedAcquisitionTime as ExistingMethodACquisitionTime
FROM AcquisitionPerformance ap
JOIN TileSets ts
JOIN BseTileStatisTics
GROUP BY ts.Id";

        public override void Up()
        {
            // Dropping first lets the create succeed even when an earlier migration already made
            // the view. The view reports total seconds as summed EDS seconds plus tile count times
            // that estimate. Its JOINs have no ON clause, so each TileSets row is grouped with
            // every AcquisitionPerformance row.
            Execute.Sql(DropOldMeasurementDurationView);
            Execute.Sql(CreateMeasurementDurationView);
        }

        public override void Down()
        {
        }
    }
}
