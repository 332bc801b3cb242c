/*
 * Fills ElementReferenceSpectra from a semicolon-separated CSV embedded in the assembly, using the
 * migration's connection. Each line becomes one INSERT with a freshly generated Id and thirteen
 * parameters taken in field order, so field i of the line goes to @c(i+1). Text fields are stored
 * as they are, decimals are parsed with the invariant culture, and empty optional fields become
 * null. ChannelCounts is decoded from Base64 into a blob. Any line that does not fit this shape
 * stops the migration with an exception.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Reflection;
using FluentMigrator;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201509281730)]
    public class ImportElementsFor20kVAnd25kV : MeltetraMigration
    {
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // The resource name must match the embedded file's manifest name exactly. If no
                // resource is found, GetManifestResourceStream returns null and the StreamReader
                // constructor throws.
                using (var reader = new StreamReader(
                            Assembly.GetExecutingAssembly()
                                    .GetManifestResourceStream(
                                        "Rendario.Applications.SelveLix.Database.Fluent.Resources.ElementData_20_25kV.csv")))
                {

                    String line;
                    // Reading stops at end of stream, so an empty resource inserts nothing and
                    // succeeds.
                    while ((line = reader.ReadLine()) != null)
                    {
                        var columns = line.Split(';');
                        // Only a non-empty line with exactly 13 fields is inserted. A blank line,
                        // a header with another field count, or a line with a stray semicolon
                        // falls through to the throw below.
                        if (line.Length > 0 && columns.Length == 13)
                        {
                            using (var command = c.CreateCommand())
                                {
                                    // The Id is written into the SQL text directly, while every
                                    // field from the file goes through a parameter.
                                    command.CommandText =
                                        $"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, AtomicNumber) VALUES ({SQLiteHelper.GetNewGuid()}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11, @c12, @c13)";
                                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = columns[0] });
                                    command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = columns[1] });
                                    // The invariant culture makes a value such as 20.0 parse the
                                    // same on a machine whose culture uses a comma as the decimal
                                    // separator.
                                    command.Parameters.Add(
                                        new SQLiteParameter("@c3", DbType.Decimal)
                                        {
                                            Value = Convert.ToDouble(columns[2], CultureInfo.InvariantCulture)
                                        });
                                    command.Parameters.Add(
                                        new SQLiteParameter("@c4", DbType.Decimal)
                                        {
                                            Value = Convert.ToDouble(columns[3], CultureInfo.InvariantCulture)
                                        });
                                    command.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) { Value = Convert.ToInt32(columns[4]) });
                                    // Malformed Base64 in this field throws FormatException.
                                    command.Parameters.Add(new SQLiteParameter("@c6", DbType.Binary) { Value = Convert.FromBase64String(columns[5]) });
                                    // For RealTime through SigmaLin an empty field yields a null
                                    // value instead of a parse error. A non-empty field that is
                                    // not a number still throws.
                                    command.Parameters.Add(new SQLiteParameter("@c7", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[6]) ? null : (double?)Convert.ToDouble(columns[6], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c8", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[7]) ? null : (double?)Convert.ToDouble(columns[7], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c9", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[8]) ? null : (double?)Convert.ToDouble(columns[8], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c10", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[9]) ? null : (double?)Convert.ToDouble(columns[9], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c11", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[10]) ? null : (double?)Convert.ToDouble(columns[10], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c12", DbType.Decimal) { Value = string.IsNullOrEmpty(columns[11]) ? null : (double?)Convert.ToDouble(columns[11], CultureInfo.InvariantCulture) });
                                    command.Parameters.Add(new SQLiteParameter("@c13", DbType.Int32) { Value = Convert.ToInt32(columns[12]) });

                                    command.ExecuteNonQuery();
                                }
                            continue;
                        }

                        throw new InvalidDataException("The csv file doesn't contain the required fields for migration.");
                    }
                }
            });
        }
    }
}
