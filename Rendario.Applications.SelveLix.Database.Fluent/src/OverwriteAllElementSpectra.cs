/*
 * Rewrites the stored element reference spectra from a semicolon-separated CSV embedded in the
 * assembly, issuing one UPDATE per line, and then clears LiveTime on every mineral reference
 * spectrum. Each line supplies a system configuration, channel calibration, base64 channel counts,
 * timings and an atomic number. These values are applied to the ElementReferenceSpectra rows that
 * share its SEM model, detector model, beam voltage and atomic number. No rows are inserted, so a
 * line without a match changes nothing, while a malformed line stops the migration with an
 * exception.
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
    /// Overwrite the Live and Real time values in all the element spectra
    /// </summary>
    [Migration(201603311044)]
    [UsedImplicitly]
    public class OverwriteAllElementSpectra : MeltetraMigration
    {
        public override void Up()
        {
            // The delegate runs on the migration's open connection when FluentMigrator reaches
            // this expression, before the MineralReferenceSpectra update queued after it.
            Execute.WithConnection((c, t) =>
            {
                // The name must match the embedded resource exactly; GetManifestResourceStream
                // returns null for an unknown name, and StreamReader then throws.
                using (var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Fluent.Resources.BrukerElementData_LiveTimeUpdate.csv")))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A valid line splits into exactly 13 fields: 0 SEM model, 1 detector
                        // model, 2 beam voltage, 3 energy per channel, 4 zero-channel offset, 5
                        // base64 counts, 6 real time, 7 live time and 12 atomic number; fields 8
                        // to 11 are not read here.
                        string[] row = line.Split(';');
                        // Any blank line, including one at the end of the resource, fails this
                        // test and throws, as does a line with 12 or 14 fields.
                        if (line.Length > 0 && row.Length == 13)
                            using (CultureBlock.UseInvariantCulture())
                            {
                                // A new command is built for each line, so parameters never carry
                                // over from one row to the next.
                                using (IDbCommand command = c.CreateCommand())
                                {
                                    string SEMModel = row[0];
                                    string XRayDetectorModel = row[1];
                                    // Parsing with the invariant culture reads "15.0" as 15
                                    // whatever the machine locale; a non-numeric field throws
                                    // FormatException.
                                    double BeamVoltage = Convert.ToDouble(row[2], CultureInfo.InvariantCulture);
                                    int Z = Convert.ToInt32(row[12]);
                                    double EnergyPerChannelKeV = Convert.ToDouble(row[3], CultureInfo.InvariantCulture);
                                    int zeroChannelOffset = Convert.ToInt32(row[4]);
                                    double realTime = Convert.ToDouble(row[6], CultureInfo.InvariantCulture);
                                    double liveTime = Convert.ToDouble(row[7], CultureInfo.InvariantCulture);
                                    // The WHERE clause uses the same four values that SET writes
                                    // back, so those stay unchanged. The real change is to
                                    // calibration, counts and the two times, and every matching
                                    // row receives it.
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
                                    // Field 5 is decoded from base64 into the raw bytes stored in
                                    // ChannelCounts; invalid base64 throws FormatException.
                                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.Binary) {Value = Convert.FromBase64String(row[5])});
                                    // The affected row count is ignored, so a line that matches no
                                    // spectrum passes without error.
                                    command.ExecuteNonQuery();
                                }
                            }
                        else { throw new InvalidDataException("The csv file doesn't contain the required fields for migration."); }
                    }
                }
            });
            // this makes the get element ref spectra return null, using the mineralref method and defaulting to 15kV rather than using the live time algorithm
            Execute.Sql("UPDATE MineralReferenceSpectra SET LiveTime=null");
        }

        /// <summary>
        /// Nothing is reverted, and the overwritten spectrum values are not kept anywhere for a
        /// restore.
        /// </summary>
        public override void Down()
        {
        }
    }
}
