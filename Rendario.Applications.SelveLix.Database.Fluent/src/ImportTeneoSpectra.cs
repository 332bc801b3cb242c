/*
 * Loads reference spectra from two semicolon-separated CSV resources embedded in this assembly.
 * After calling FixTextGuidCertificationRecord.RemoveAndAdd, Up inserts one
 * ElementReferenceSpectra row per element line. For each mineral line it then inserts a
 * MineralReferenceSpectra row tied to the mineral whose Dana 'Mineral Variety' category has the
 * given name. When that insert produced a row, InsertSpectrumProperty attaches eight
 * SpectrumProperty rows to it, each linked to a property descriptor looked up by name. A line with
 * the wrong field count aborts the migration with InvalidDataException, and Down throws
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
    [Migration(201606221025)]
    public class ImportTeneoSpectra : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // Runs first, on the same connection and transaction, before any spectrum is
                // inserted.
                FixTextGuidCertificationRecord.RemoveAndAdd(c, t);
                var assembly = Assembly.GetExecutingAssembly();
                {
                    // The resource name must match the embedded file's manifest name exactly.
                    // Otherwise GetManifestResourceStream returns null and the StreamReader
                    // constructor throws.
                    using (var file = new StreamReader(assembly.GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Fluent.Resources.TeneoBruker6ElementData_15_20_25kV.csv")))
                    {
                        string ln;
                        while ((ln = file.ReadLine()) != null)
                        {
                            var fields = ln.Split(';');
                            // Each element line needs exactly 13 fields. An empty line or any
                            // other count falls to the else branch and throws, so one malformed
                            // line stops the whole migration.
                            if (ln.Length > 0 && fields.Length == 13)
                            {
                                using (var command = c.CreateCommand())
                                {
                                    // The Id is the text from SQLiteHelper.GetNewGuid() spliced
                                    // into the statement; all other values are bound. Fields map
                                    // in order: 0 SEM model, 1 detector model, 2 beam voltage, 3
                                    // energy per channel, 4 zero peak offset, 5 channel counts, 6
                                    // to 11 real time through SigmaLin, 12 atomic number.
                                    command.CommandText = $"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, AtomicNumber) VALUES ({SQLiteHelper.GetNewGuid()}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11, @c12, @c13)";
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c1", DbType.String) { Value = fields[0] });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c2", DbType.String) { Value = fields[1] });
                                    // Decimals are parsed with the invariant culture, so the CSV
                                    // must use '.' as the decimal separator; for example "15.0"
                                    // gives 15.
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c3", DbType.Decimal) { Value = Convert.ToDouble(fields[2], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c4", DbType.Decimal) { Value = Convert.ToDouble(fields[3], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c5", DbType.Int32) { Value = Convert.ToInt32(fields[4]) });
                                    // Channel counts arrive as Base64 text and are stored as the
                                    // decoded byte array.
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c6", DbType.Binary) { Value = Convert.FromBase64String(fields[5]) });
                                    // Fields 6 to 11 are optional: an empty field is bound as a
                                    // null double instead of being parsed.
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c7", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[6]) ? default(double?) : Convert.ToDouble(fields[6], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c8", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[7]) ? default(double?) : Convert.ToDouble(fields[7], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c9", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[8]) ? default(double?) : Convert.ToDouble(fields[8], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c10", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[9]) ? default(double?) : Convert.ToDouble(fields[9], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c11", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[10]) ? default(double?) : Convert.ToDouble(fields[10], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c12", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[11]) ? default(double?) : Convert.ToDouble(fields[11], System.Globalization.CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c13", DbType.Int32) { Value = Convert.ToInt32(fields[12]) });
                                    command.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                throw new InvalidDataException("The element csv file doesn't contain the required fields for migration.");
                            }
                        }
                    }
                }

                using (var file = new StreamReader(assembly.GetManifestResourceStream("Rendario.Applications.SelveLix.Database.Fluent.Resources.TeneoBruker6MineralData_15kV.csv")))
                {
                    string ln;
                    while ((ln = file.ReadLine()) != null)
                    {
                        var fields = ln.Split(';');
                        // Mineral lines need exactly 20 fields, under the same rule as element
                        // lines but with their own error message.
                        if (ln.Length > 0 && fields.Length == 20)
                        {
                            // The same text serves as the Id in this insert, in the COUNT check
                            // and as Spectrum_Id for each property row.
                            var newGuid = SQLiteHelper.GetNewGuid();
                            bool didInsert;
                            using (var command = c.CreateCommand())
                            {
                                // INSERT ... SELECT yields rows only when a category under the
                                // 'Mineral Variety' level of the 'Dana classification' grouping
                                // matches the name, so an unknown mineral inserts nothing instead
                                // of failing. LiveTime is written as NULL, and fields[7] is not
                                // read.
                                command.CommandText = $@"INSERT INTO MineralReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, Mineral_id) 
                                      SELECT {newGuid}, @SEMModel, @XRayDetector, @BeamVoltageKeV, @EnergyPerChannelKeV, @ZeroPeakChannelOffset, @ChannelCounts, @RealTime, NULL, @CuCountRate, @CalibrationAbs, @SigmaAbs, @SigmaLin, m.id
                                      FROM mineral m
                                      JOIN mineralcategories mc ON m.id = mc.mineral_id
                                      JOIN category c ON mc.category_id = c.id
                                      WHERE level_id = (
                                              SELECT id      
                                              FROM groupinglevel      
                                              WHERE name = 'Mineral Variety'
                                              AND mineralgrouping_id = (      
                                                  SELECT id
                                                  FROM mineralgrouping            
                                                  WHERE name = 'Dana classification'))
                                      AND RTRIM(c.name) = RTRIM(@MineralName)";

                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SEMModel", DbType.String) { Value = fields[0] });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@XRayDetector", DbType.String) { Value = fields[1] });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) { Value = Convert.ToDouble(fields[2], System.Globalization.CultureInfo.InvariantCulture) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) { Value = Convert.ToDouble(fields[3], System.Globalization.CultureInfo.InvariantCulture) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) { Value = Convert.ToInt32(fields[4]) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ChannelCounts", DbType.Binary) { Value = Convert.FromBase64String(fields[5]) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@RealTime", DbType.Decimal) { Value = string.IsNullOrEmpty(fields[6]) ? default(double?) : Convert.ToDouble(fields[6], System.Globalization.CultureInfo.InvariantCulture) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@CuCountRate", DbType.Decimal) { Value = ConvertStringToNullableDouble(fields[8]) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@CalibrationAbs", DbType.Decimal) { Value = ConvertStringToNullableDouble(fields[9]) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SigmaAbs", DbType.Decimal) { Value = ConvertStringToNullableDouble(fields[10]) });
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SigmaLin", DbType.Decimal) { Value = ConvertStringToNullableDouble(fields[11]) });
                                // Both sides are RTRIMmed, so trailing spaces are ignored: "Quartz
                                // " in the CSV matches a category named "Quartz".
                                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@MineralName", DbType.String) { Value = fields[12] });
                                command.ExecuteNonQuery();

                                // Checks whether the insert above created exactly one row with the
                                // new Id. Zero rows (no matching mineral) or more than one leaves
                                // didInsert false.
                                command.CommandText = $"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {newGuid}";
                                didInsert = ((long)command.ExecuteScalar()) == 1;
                            }

                            // Properties are added only when the COUNT check found the spectrum
                            // row, so each one points to an existing Id.
                            if (didInsert)
                            {
                                // Certification is always true. Fields 13 and 18 are stored as
                                // text, and 14 to 17 and 19 as optional doubles, so an empty field
                                // yields a null value.
                                InsertSpectrumProperty(c, newGuid, true, DbType.Boolean, "Certification");
                                InsertSpectrumProperty(c, newGuid, fields[13], DbType.String, "Acquisition date");
                                InsertSpectrumProperty(c, newGuid, ConvertStringToNullableDouble(fields[14]), DbType.Decimal, "Beam current");
                                InsertSpectrumProperty(c, newGuid, ConvertStringToNullableDouble(fields[15]), DbType.Decimal, "Dead time");
                                InsertSpectrumProperty(c, newGuid, ConvertStringToNullableDouble(fields[16]), DbType.Decimal, "Detector angle");
                                InsertSpectrumProperty(c, newGuid, ConvertStringToNullableDouble(fields[17]), DbType.Decimal, "Mn FWHM");
                                InsertSpectrumProperty(c, newGuid, fields[18], DbType.String, "Title");
                                InsertSpectrumProperty(c, newGuid, ConvertStringToNullableDouble(fields[19]), DbType.Decimal, "Total counts");
                            }
                        }
                        else
                        {
                            throw new InvalidDataException("The mineral csv file doesn't contain the required fields for migration.");
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns null for null or empty input and otherwise parses with the invariant culture: ""
        /// gives null, "0.25" gives 0.25.
        /// </summary>
        private static double? ConvertStringToNullableDouble(string value)
        {
            return string.IsNullOrEmpty(value) ? default(double?) : Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value column is picked from valueType: Decimal maps to ValueDouble, Boolean to
        /// ValueBoolean and String to ValueText, and any other type fails the Trace.Assert.
        /// spectrumGuidString is spliced into the SQL as Spectrum_Id, while the value and
        /// descriptor name are bound.
        /// </summary>
        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, object value, DbType valueType, string descriptorName)
        {
            string valueColumn = null;
            switch (valueType)
            {
                case DbType.Decimal:
                    valueColumn = "ValueDouble";
                    break;
                case DbType.Boolean:
                    valueColumn = "ValueBoolean";
                    break;
                case DbType.String:
                    valueColumn = "ValueText";
                    break;
                default:
                    System.Diagnostics.Trace.Assert(false, $"Spectrum Property does not support type {valueType}");
                    break;
            }
            using (var command = connection.CreateCommand())
            {
                // INSERT ... SELECT adds one row per propertydescriptor named descriptorName. A
                // missing descriptor therefore adds nothing without an error, and duplicate names
                // add several rows.
                command.CommandText = $@"INSERT INTO SpectrumProperty (Id, {valueColumn}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";

                // @c1 is bound with the same DbType that chose the value column.
                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c1", valueType) { Value = value });
                command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@c2", DbType.String) { Value = descriptorName });
                command.ExecuteNonQuery();
            }
        }
    }
}
