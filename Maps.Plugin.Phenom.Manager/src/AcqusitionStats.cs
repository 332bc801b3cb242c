using Maps.LoggingService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Statistics for the Phenom acquisition jobs.
    /// </summary>
    public class AcqusitionStats
    {
        // Statistics dictionary
        private static Dictionary<string, List<double>> stats;

        /// <summary>
        /// The static constructor makes sure the dictionary exists before the first AddStat.
        /// </summary>
        static AcqusitionStats()
        {
            Clear();
        }

        /// <summary>
        /// Clear current statistics.
        /// </summary>
        public static void Clear()
        {
            // Clear replaces the dictionary instead of emptying it. All stats are shared by every
            // job in the process.
            stats = new Dictionary<string, List<double>>();
        }

        /// <summary>
        /// Add a new statistic entry.
        /// </summary>
        /// <param name="key">Name.</param>
        /// <param name="seconds">Value in seconds.</param>
        public static void AddStat(string key, double seconds)
        {
            // Add a new value to the dictionary and eventually create it
            if (!stats.Keys.Contains(key))
            {
                // Stats stay in memory until Clear is called, so entries from earlier jobs are
                // included in the averages.
                stats[key] = new List<double>();
            }

            stats[key].Add(seconds);
        }

        /// <summary>
        /// Get the average of a statistic.
        /// </summary>
        /// <param name="key">Name of the statistic.</param>
        /// <returns>Average in seconds. 0 if key not found.</returns>
        public static double GetAverage(string key)
        {
            if (stats.Keys.Contains(key))
            {
                // Average cannot fail here because a key only exists once a value has been added
                // to it.
                return stats[key].Average();
            }
            return 0;
        }

        /// <summary>
        /// Format a statistics output to a string with leading and trailing brackets.
        /// </summary>
        /// <param name="key">Statistics key to format.</param>
        /// <returns>String of form [val_0][val_1]...[val_n]. Empty if key not found.</returns>
        public static string FormatStats(string key)
        {
            if (stats.Keys.Contains(key))
            {
                var s = stats[key];
                var builder = new System.Text.StringBuilder();

                // Append a bracket pair for each value
                foreach (var entry in s)
                {
                    builder.Append(string.Format("[{0}]", entry));
                }

                return builder.ToString();
            }
            return "";
        }

        /// <summary>
        /// Call an action and measure its timespan as a statistics entry.
        /// </summary>
        /// <param name="action">Action to measure.</param>
        /// <param name="key">Name of statistics entry.</param>
        public static void Perform(Action action, string key)
        {
            // Measure start time
            var start = DateTime.Now;

            // Perform action
            action();

            // Measure end time
            var end = DateTime.Now;
            // Uses wall clock time, so a system clock change during the action distorts the entry.
            // If the action throws, nothing is recorded.
            var elapsed = end - start;

            // Add statistics entry for elapsed time
            AddStat(key, elapsed.TotalSeconds);
        }

        /// <summary>
        /// Log statistics for a job into the console.
        /// </summary>
        /// <param name="job">Job for which the statistics are logged.</param>
        /// <param name="diagnostics">Also log individual statistics entries.</param>
        public static void LogStats(Jobs.AcquisitionJob job, bool diagnostics = false)
        {
            // Exceptions from a missing job, a missing layer or a failed format call are swallowed
            // so that logging never stops acquisition.
            try
            {
                var text = new StringBuilder();

                // Print tilelayer information header
                var layer = job.TileLayer;
                // TileHfw is converted from meters to micrometers and cut to an integer. Example:
                // 0.0000255 m gives 25.
                text.Append(string.Format("{0} - [{1},{2}] {3} um - {4}x{5}:\r\n\r\n", job.DisplayName, layer.Columns, layer.Rows,
                                          (int)(layer.TileHfw.Meters * 1e6), layer.TilePixelWidth, layer.TilePixelHeight));

                // Print average of all statistics entries
                foreach (var key in stats.Keys)
                {
                    // Print individual statistics if diagnostics is true
                    if (diagnostics)
                    {
                        text.Append(key + ": " + FormatStats(key) + "\r\n");
                    }

                    text.Append(string.Format("{0}: {1}\r\n", key, GetAverage(key)));
                    text.Append("-------------------------------\r\n");
                }

                Log.Trace(typeof(AcqusitionStats), text.ToString());
            }
            catch { }
        }
    }
}
