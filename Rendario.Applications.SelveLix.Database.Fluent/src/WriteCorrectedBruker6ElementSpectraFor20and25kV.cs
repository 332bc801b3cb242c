/*
 * Overwrites element reference spectra with the rows of an embedded semicolon-separated CSV named
 * for 20 and 25 kV, then clears LiveTime on all mineral reference spectra. Every line must have 13
 * fields and is turned into a parameterised UPDATE. That UPDATE matches on SEM model, detector
 * model, beam voltage and atomic number and replaces calibration, channel counts and timings. It
 * has the lower migration number, so it runs before OverwriteAllElementSpectra, which applies the
 * same UPDATE from another resource. Where both resources cover the same spectrum, the later
 * migration's values remain.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Reflection;
using FluentMigrator;
using JetBrains.Annotations;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Update the 20 and 25kV Bruker references spectra wit the values copied from the same system but using 15kV.
    /// </summary>
    [Migration(201603241453)]
    [UsedImplicitly]
    public class WriteCorrectedBruker6ElementSpectraFor20and25kV : MeltetraMigration
    {
        public override void Up()
        {
            // Everything inside runs on the migration's own connection and finishes before the
            // LiveTime update queued below.
            Execute.WithConnection((c, t) =>
            {
                // An unknown resource name makes GetManifestResourceStream return null, and
                // constructing the reader from null throws, so the migration stops before any row
                // is touched.
                using (var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Fluent.Resources.BrukerElementData_20_25kV.csv")))
                {
                    string line;
                    // The loop ends at end of stream. There is no header skip, so the first line
                    // must already be a data row or it throws like any other short line.
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] row = line.Split(';');
                        // An empty line fails this test and throws instead of being skipped, so a
                        // trailing blank line in the resource aborts the migration.
                        if (line.Length > 0 && row.Length == 13)
                            using (CultureBlock.UseInvariantCulture())
                            {
                                // The command is scoped to one line and disposed after its single
                                // execution.
                                using (IDbCommand command = c.CreateCommand())
                                {
                                    string SEMModel = row[0];
                                    string XRayDetectorModel = row[1];
                                    // Doubles parse with the invariant culture, so "20.0" means 20
                                    // kV on any locale; bad text throws FormatException.
                                    double BeamVoltage = Convert.ToDouble(row[2], CultureInfo.InvariantCulture);
                                    // The atomic number sits in the last field, index 12, not
                                    // beside the other identifying fields.
                                    int Z = Convert.ToInt32(row[12]);
                                    double EnergyPerChannelKeV = Convert.ToDouble(row[3], CultureInfo.InvariantCulture);
                                    int zeroChannelOffset = Convert.ToInt32(row[4]);
                                    double realTime = Convert.ToDouble(row[6], CultureInfo.InvariantCulture);
                                    double liveTime = Convert.ToDouble(row[7], CultureInfo.InvariantCulture);
                                    // Because the four match values are also written back
                                    // unchanged, only EnergyPerChannelKeV, ZeroPeakChannelOffset,
                                    // ChannelCounts, RealTime and LiveTime actually change. For
                                    // example, a line for 25 kV and Z 26 rewrites every spectrum
                                    // row with that SEM model, detector, 25 and 26.
                                    command.CommandText = "UPDATE ElementReferenceSpectra Set " +
                                                          "SystemConfig_SEMModel=@semModel, " +
                                                          "SystemConfig_XRayDetectorModel=@detectorModel, " +
                                                          "SystemConfig_BeamVoltageKeV=@beamVoltage, " +
                                                          "EnergyPerChannelKeV=@energyPerChannel, " +
                                                          "ZeroPeakChannelOffset=@zeroChannelOffset, " +
                                                          "ChannelCounts=@c1, " +
                                                          "RealTime=@realTime, " +
                                                          "LiveTime=@liveTime, " +
                                                          "AtomicNumber=@atomicNumber " +
                                                          " WHERE SystemConfig_SEMModel=@semModel" +
                                                          " AND SystemConfig_XRayDetectorModel=@detectorModel" +
                                                          " AND SystemConfig_BeamVoltageKeV=@beamVoltage" +
                                                          " AND AtomicNumber=@atomicNumber";
                                    command.Parameters.Add(new SQLiteParameter("@semModel", DbType.String) {Value = SEMModel});
                                    command.Parameters.Add(new SQLiteParameter("@detectorModel", DbType.String) {Value = XRayDetectorModel});
                                    command.Parameters.Add(new SQLiteParameter("@beamVoltage", DbType.Double) {Value = BeamVoltage});
                                    command.Parameters.Add(new SQLiteParameter("@energyPerChannel", DbType.Double) {Value = EnergyPerChannelKeV});
                                    command.Parameters.Add(new SQLiteParameter("@zeroChannelOffset", DbType.Int32) {Value = zeroChannelOffset});
                                    command.Parameters.Add(new SQLiteParameter("@realTime", DbType.Double) {Value = realTime});
                                    command.Parameters.Add(new SQLiteParameter("@liveTime", DbType.Double) {Value = liveTime});
                                    command.Parameters.Add(new SQLiteParameter("@atomicNumber", DbType.Int32) {Value = Z});
                                    // The counts arrive base64 encoded in field 5 and are stored
                                    // as raw bytes; malformed base64 throws FormatException.
                                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.Binary) {Value = Convert.FromBase64String(row[5])});
                                    // The result is discarded, so a line with no matching spectrum
                                    // is skipped without error.
                                    command.ExecuteNonQuery();
                                }
                            }
                        else { throw new InvalidDataException("The csv file doesn't contain the required fields for migration."); }
                    }
                }
            });
            // this makes the get element ref spectra return null for the get spectrum method, using the mineralref method and defaulting to 15kV rather than using the live time algorithm
            Execute.Sql("UPDATE MineralReferenceSpectra SET LiveTime=null");
        }

        /// <summary>
        /// Nothing is rolled back; the replaced spectra cannot be recovered by this migration.
        /// </summary>
        public override void Down()
        {
        }
    }
}
