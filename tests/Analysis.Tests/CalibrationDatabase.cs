/*
 * Opens an in-memory SQLite database, creates the EdsCalibrationModel and EdsCalibrationMetadata
 * tables in one batch, and wraps the open connection in a read-write XRayDbContext with a lock
 * object that does nothing. An in-memory SQLite database lasts only while its connection is open,
 * so the connection stays open and goes to the context with the tables in it.
 */
using System;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.Database;

namespace Analysis.Tests
{
    /// <summary>
    /// An in-memory measurement database holding the two calibration tables, laid out as the
    /// 2024 calibration migration creates them.
    /// </summary>
    internal static class CalibrationDatabase
    {
        /// <summary>
        /// Handed to the context as its lock object; disposing it does nothing.
        /// </summary>
        private sealed class NoLock : IDisposable
        {
            public void Dispose()
            {
            }
        }

        public static XRayDbContext Open()
        {
            // BinaryGuid=True makes System.Data.SQLite store the GUID columns as 16-byte blobs
            // rather than text.
            var connection = new SQLiteConnection("Data Source=:memory:;BinaryGuid=True");
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                // Both CREATE TABLE statements share one command text, and System.Data.SQLite runs
                // each statement of such a batch in turn.
                command.CommandText =
                    "CREATE TABLE EdsCalibrationModel (Id GUID NOT NULL PRIMARY KEY, TileSet_Id GUID NOT NULL, CoefficientStore TEXT NOT NULL, ModelType TEXT NOT NULL, CalibrationType TEXT NOT NULL, XValuesStore TEXT, YValuesStore TEXT);" +
                    "CREATE TABLE EdsCalibrationMetadata (Id GUID NOT NULL PRIMARY KEY, TileSet_Id GUID NOT NULL, EnergyPeak REAL NOT NULL, EnergyPeakLocationAsString TEXT NOT NULL, ObservedElementDeviationBeforeCalibration REAL NOT NULL, ObservedElementDeviationsDuringGlobalEstimation REAL NOT NULL, ObservedElementDeviationsDuringLocalRefinement REAL NOT NULL);";
                command.ExecuteNonQuery();
            }

            return new XRayDbContext(connection, true, DbConnectMode.ReadWrite, new NoLock());
        }
    }
}
