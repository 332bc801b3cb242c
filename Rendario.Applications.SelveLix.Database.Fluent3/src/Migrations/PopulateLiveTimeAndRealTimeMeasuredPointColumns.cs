/*
 * Copies the tile set EDS dwell time into MeasuredPoints LiveTime and RealTime, but only when the
 * stored LiveTime values fit one of three patterns. Up first reads the row count and LiveTime
 * range, and returns on an empty table. It overwrites when the maximum is 0, when every value
 * equals 1000, or when every value equals 100. Any other range leaves the table unchanged.
 */
using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202409301200L)]
public sealed class PopulateLiveTimeAndRealTimeMeasuredPointColumns : Migration
{

    public override void Up()
    {
        Execute.WithConnection((c, t) =>
        {
            var (measuredPointRowCount, minLiveTime, maxLiveTime) = GetMeasuredPointRowCount(c, t);
            if (measuredPointRowCount == 0)
            {
                return;
            }

            if (maxLiveTime == 0.0)
            {
                OverwriteAllMeasuredPointValuesWithRealTimeFromTilesets(c, t);
                return;
            }

            // Equal min and max mean every row holds the same value. A table mixing LiveTimes of
            // 100 and 1000 has min 100 and max 1000, so it matches no branch.
            if (minLiveTime == 1000.0 && maxLiveTime == 1000.0)
            {
                OverwriteAllMeasuredPointValuesWithRealTimeFromTilesets(c, t);
                return;
            }

            if (minLiveTime == 100.0 && maxLiveTime == 100.0)
            {
                OverwriteAllMeasuredPointValuesWithRealTimeFromTilesets(c, t);
                return;
            }
        });
    }

    public override void Down()
    {
    }

    private static (long, double, double) GetMeasuredPointRowCount(IDbConnection db, IDbTransaction t)
    {
        const string sql = "SELECT COUNT(*),min(LiveTime),max(LiveTime) from measuredpoints";

        using (var command = db.CreateCommand())
        {
            command.Transaction = t;
            command.CommandText = sql;

            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return (0, 0.0, 0.0);
                }

                // Returning before GetDouble matters because min and max are NULL when the table
                // has no rows.
                var count = reader.GetInt64(0);
                if (count == 0)
                {
                    return (0, 0.0, 0.0);
                }

                var min = reader.GetDouble(1);
                var max = reader.GetDouble(2);

                return (count, min, max);
            }
        }
    }

    private void OverwriteAllMeasuredPointValuesWithRealTimeFromTilesets(IDbConnection db, IDbTransaction t)
    {
        // The subqueries are not tied to each point, so every row receives the same dwell time
        // taken from Tilesets.
        const string sql =
            """

            UPDATE MeasuredPoints 
            SET 
                LiveTime = (select EdsDwellTimeMilliseconds from Tilesets), 
                RealTime = (select EdsDwellTimeMilliseconds from Tilesets)

            """;

        using (var command = db.CreateCommand())
        {
            command.Transaction = t;
            command.CommandText = sql;

            command.ExecuteNonQuery();
        }
    }
}
