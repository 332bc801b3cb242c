/*
 * Refreshes existing element reference spectra from an embedded CSV, then clears LiveTime on all
 * mineral reference spectra. Each 13-field line becomes one UPDATE that finds rows by SEM model,
 * detector model, beam voltage and atomic number. It overwrites their calibration, channel counts,
 * real time and live time. A line with no matching row changes nothing, and nothing is inserted. A
 * line with another field count throws InvalidDataException, and Down throws
 * NotImplementedException.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using FluentMigrator;
using Welteren.Utils.Common.Databases.Migrations;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201607201122)]
    public class ReplaceTeneoElementSpectraWithUpdatedLiveTimes : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                var assembly = Assembly.GetExecutingAssembly();
                {
                    using (var file = new StreamReader(assembly.GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Fluent.Resources.2016-07-20_Teneo_Elements.csv")))
                    {
                        string ln;
                        while ((ln = file.ReadLine()) != null)
                        {
                            var fields = ln.Split(';');
                            if (ln.Length > 0 && fields.Length == 13)
                            {
                                // Beam voltage, energy per channel, real time and live time are
                                // written into the SQL text rather than bound, so their text form
                                // follows the culture in effect while this block is open.
                                using (CultureBlock.UseInvariantCulture())
                                {
                                    using (var command = c.CreateCommand())
                                    {
                                        var model = fields[0];
                                        var det = fields[1];
                                        var ev = Convert.ToDouble(fields[2], System.Globalization.CultureInfo.InvariantCulture);
                                        var z = Convert.ToInt32(fields[12]);
                                        var ecSlope = Convert.ToDouble(fields[3], System.Globalization.CultureInfo.InvariantCulture);
                                        var ecOffset = Convert.ToInt32(fields[4]);
                                        var realTime = Convert.ToDouble(fields[6], System.Globalization.CultureInfo.InvariantCulture);
                                        var liveTime = Convert.ToDouble(fields[7], System.Globalization.CultureInfo.InvariantCulture);

                                        // The match keys are set back to the values they were
                                        // matched on, so only the other columns change. For
                                        // example, a line for 15 kV and atomic number 26 touches
                                        // only rows with those values, that model and that
                                        // detector.
                                        command.CommandText = $@"UPDATE ElementReferenceSpectra Set SystemConfig_SEMModel=@model, SystemConfig_XRayDetectorModel=@det, SystemConfig_BeamVoltageKeV={ev}, EnergyPerChannelKeV={ecSlope}, ZeroPeakChannelOffset={ecOffset}, ChannelCounts=@c1, RealTime={realTime}, LiveTime={liveTime}, AtomicNumber={z}  WHERE SystemConfig_SEMModel=@model AND SystemConfig_XRayDetectorModel=@det AND SystemConfig_BeamVoltageKeV={ev} AND AtomicNumber={z}";
                                        command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@model", DbType.String) { Value = model });
                                        command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@det", DbType.String) { Value = det });
                                        command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c1", DbType.Binary) { Value = Convert.FromBase64String(fields[5]) });
                                        command.ExecuteNonQuery();
                                    }
                                }
                            }
                            else
                            {
                                throw new InvalidDataException("The csv file doesn't contain the required fields for migration.");
                            }
                        }
                    }
                }
            });

            // set live time to null for all mineral reference spectra
            Execute.Sql("UPDATE MineralReferenceSpectra SET LiveTime=null");
        }
    }
}
