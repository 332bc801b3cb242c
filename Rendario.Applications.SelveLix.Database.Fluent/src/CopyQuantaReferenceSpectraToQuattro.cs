/*
 * Copies X-ray reference spectra recorded on one SEM model so that they also exist under an
 * equivalent model, as a database migration over SQLite. Up first normalises the detector model
 * spelling. Then, for each pair in EquivalentSems, it reads the element and mineral spectra of the
 * existing model into memory, closes each reader, and only then inserts copies under the new
 * model. Element spectra are copied row for row. Mineral spectra are first filled with their
 * SpectrumProperty values, then copied once per matching mineral variety, with the properties
 * written again against each new spectrum.
 */
using FluentMigrator;
using Welteren.Utils.Common.Databases.Migrations;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Diagnostics;
using System.Text;
using Welteren.Utils.Common.Databases;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using QemScan.SampleMeasurement;
using NLog;
using static Welteren.Utils.Common.GZip;
using Rendario.Applications.SelveLix.Database.Fluent;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201709190000)]
    public class CopyQuantaReferenceSpectraToQuattro: MeltetraMigration
    {
        /// <summary>
        /// In-memory copy of one row of a reference spectra table. Buffering rows in these objects
        /// means reading is finished before any insert runs on the same connection.
        /// </summary>
        private class ReferenceSpectrumToBeMigrated
        {
            public Guid SpectrumGuidId { get; set; }
            public string Sem { get; set; }
            public string XrayDetector { get; set; }
            public Double BeamVoltageKv { get; set; }
            public Double EnergyPerChannelKv { get; set; }
            public Int32 ZeroPeakChannelOffset { get; set; }
            /// <summary>
            /// Raw ChannelCounts column value, copied to the new row byte for byte without being
            /// decoded.
            /// </summary>
            public byte[] ChannelCountsBlob { get; set; }
            /// <summary>
            /// Nullable because element and mineral spectra may lack a real or live time.
            /// </summary>
            public Double? RealTime { get; set; }
            public Double? LiveTime { get; set; }
        }

        /// <summary>
        /// Adds the atomic number, which CopyElements reads from position 13 of SELECT *, so the
        /// table's column order must keep AtomicNumber there.
        /// </summary>
        private class ElementSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public int AtomicNumber { get; set; }
        }

        /// <summary>
        /// MineralName is filled from the Name column of the category join and is later matched
        /// against category names to find the varieties to copy to.
        /// </summary>
        private class MineralSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public string MineralName { get; set; }
            public Guid MineralId { get; set; }
            /// <summary>
            /// Keyed by property descriptor name; each value is what was read from the column
            /// chosen by PropertyDescriptorTypes, and may be null.
            /// </summary>
            public Dictionary<string, object> SpectrumProperty { get; private set; }

            public MineralSpectrumToBeMigrated()
            {
                SpectrumProperty = new Dictionary<string, object>();
            }
        }

        /// <summary>
        /// The key is the new SEM model and the value is the model whose spectra are copied, so
        /// this single entry copies "Quanta FEG" spectra to "Quattro".
        /// </summary>
        private static readonly Dictionary<string, string> EquivalentSems = new Dictionary<string, string>
        {
            {"Quattro", "Quanta FEG"}
        };

        /// <summary>
        /// Decides which SpectrumProperty value column is read and written for each descriptor
        /// name. A stored property whose descriptor name is missing here makes the indexer throw
        /// KeyNotFoundException, which aborts the migration.
        /// </summary>
        private static readonly Dictionary<string, DbType> PropertyDescriptorTypes = new Dictionary<string, DbType>
        {
            {"Detector angle", DbType.Double},
            {"Mn FWHM", DbType.Double },
            {"Source", DbType.String },
            {"Certification", DbType.Boolean},
            {"Hardness", DbType.Double},
            {"Remarks", DbType.String },
            {"Acquisition date", DbType.String},
            {"Beam current", DbType.Double},
            {"Dead time", DbType.Double},
            {"Density", DbType.Double},
            {"Title", DbType.String},
            {"Total counts", DbType.Double},
            {"Unique ID", DbType.String},
            {"BSE", DbType.Double},
            {"CountRate", DbType.Double},
            {"SpectralMatch", DbType.Double},
        };

        /// <summary>
        /// Maps each PropertyDescriptor Id to its Name, so that properties read by descriptor Id
        /// can be resolved to the names PropertyDescriptorTypes is keyed by.
        /// </summary>
        private Dictionary<Guid, string> GetPropertyDescriptorGuids(IDbConnection c, IDbTransaction t)
        {
            var propertyDescriptorGuids = new Dictionary<Guid, string>();
            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = "SELECT Name,Id FROM PropertyDescriptor";
                using (var r = command.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string name = r.GetString(0);
                        Guid id = r.GetGuid(1);
                        // Assigning through the indexer means a repeated Id keeps the last name
                        // read instead of throwing.
                        propertyDescriptorGuids[id] = name;
                    }
                }
            }
            return propertyDescriptorGuids;
        }

        /// <summary>
        /// Copies every element reference spectrum of existingSem with the XFlash 6 Series detector
        /// to newSem in two phases: buffer all matching rows, then insert each one with a fresh Id.
        /// </summary>
        private void CopyElements(IDbConnection c, IDbTransaction t, string existingSem , string newSem)
        {
            // Columns are read by position, so indexes 0 to 8 and 13 of SELECT * must match the
            // table's column order.
            var commandText =
                @"SELECT * From ElementReferenceSpectra WHERE SystemConfig_SEMModel = @ExistingSem AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";
            var spectra = new List<ElementSpectrumToBeMigrated>();
            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = commandText;
                command.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) {Value = existingSem});
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL ChannelCounts comes back from GetValue as DBNull, which the
                        // byte[] cast rejects with InvalidCastException.
                        var spectrum = new ElementSpectrumToBeMigrated
                        {
                            SpectrumGuidId = reader.GetGuid(0),
                            Sem = reader.GetString(1),
                            XrayDetector = reader.GetString(2),
                            BeamVoltageKv = reader.GetDouble(3),
                            EnergyPerChannelKv = reader.GetDouble(4),
                            ZeroPeakChannelOffset = reader.GetInt32(5),
                            ChannelCountsBlob = (byte[])reader.GetValue(6),
                            RealTime = reader.GetNullableDouble(7),
                            LiveTime = reader.GetNullableDouble(8),
                            AtomicNumber = reader.GetInt32(13)
                        };
                        spectra.Add(spectrum);
                    }
                }
            }
            // Inserts start only after the reader is disposed and the SELECT has finished, so the
            // new rows are never fed back into this loop.
            foreach (var e in spectra)
            {
                using (var command = c.CreateCommand())
                {
                    command.Transaction = Transaction;
                    // The Id from SQLiteHelper.GetNewGuid is interpolated into the SQL text, so it
                    // must form a valid SQL value; every other value is bound as a parameter. The
                    // copy keeps detector, voltage, calibration, counts and times, takes newSem as
                    // its model, and leaves CuCountRate, CalibrationAbs, SigmaAbs and SigmaLin
                    // NULL.
                    command.CommandText =
                        $@"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, AtomicNumber) VALUES ({SQLiteHelper.GetNewGuid()}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11, @c12, @c13)";
                    command.Parameters.Add(new SQLiteParameter("@c1", DbType.String) {Value = newSem});
                    command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) {Value = e.XrayDetector});
                    command.Parameters.Add(new SQLiteParameter("@c3", DbType.Decimal) {Value = e.BeamVoltageKv});
                    command.Parameters.Add(new SQLiteParameter("@c4", DbType.Decimal) {Value = e.EnergyPerChannelKv});
                    command.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) {Value = e.ZeroPeakChannelOffset});
                    command.Parameters.Add(new SQLiteParameter("@c6", DbType.Binary) {Value = e.ChannelCountsBlob});
                    command.Parameters.Add(new SQLiteParameter("@c7", DbType.Decimal) {Value = e.RealTime});
                    command.Parameters.Add(new SQLiteParameter("@c8", DbType.Decimal) {Value = e.LiveTime});
                    command.Parameters.Add(new SQLiteParameter("@c9", DbType.Decimal) {Value = null});
                    command.Parameters.Add(new SQLiteParameter("@c10", DbType.Decimal) {Value = null});
                    command.Parameters.Add(new SQLiteParameter("@c11", DbType.Decimal) {Value = null});
                    command.Parameters.Add(new SQLiteParameter("@c12", DbType.Decimal) {Value = null});
                    command.Parameters.Add(new SQLiteParameter("@c13", DbType.Int32) {Value = e.AtomicNumber});

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies mineral spectra of existingSem with the XFlash 6 Series detector to newSem,
        /// fanning each one out to every Dana mineral variety whose category name matches. It reads
        /// the spectra, then their properties, then the varieties for each spectrum, and closes
        /// every reader before the inserts that follow it.
        /// </summary>
        private void CopyMinerals(IDbConnection c, IDbTransaction t, string existingSem , string newSem)
        {
            var propertyDescriptorGuids = GetPropertyDescriptorGuids(c, t);
            // Because of the joins, a spectrum linked to several categories comes back once per
            // category and is copied once per row, while a spectrum with no category is not read
            // at all.
            var spectrumQuery =
                @"SELECT mrs.[Id],SystemConfig_SEMModel,SystemConfig_XrayDetectorModel,SystemConfig_BeamVoltageKeV,EnergyPerChannelKeV,ZeroPeakChannelOffset,ChannelCounts,RealTime,LiveTime,CuCountRate,CalibrationAbs,SigmaAbs,SigmaLin,mrs.[Mineral_Id],Name FROM MineralReferenceSpectra mrs JOIN MineralCategories mc on mrs.[Mineral_Id] = mc.[Mineral_Id] JOIN Category c ON mc.[Category_Id] = c.[Id] WHERE SystemConfig_SEMModel = @ExistingSem  AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";
            var spectra = new List<MineralSpectrumToBeMigrated>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = Transaction;
                cmd.CommandText = spectrumQuery;
                cmd.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) { Value = existingSem });
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var spectrum = new MineralSpectrumToBeMigrated()
                        {
                            SpectrumGuidId = reader.GetGuid(0),
                            Sem = reader.GetString(1),
                            XrayDetector = reader.GetString(2),
                            BeamVoltageKv = reader.GetDouble(3),
                            EnergyPerChannelKv = reader.GetDouble(4),
                            ZeroPeakChannelOffset = reader.GetInt32(5),
                            ChannelCountsBlob = (byte[])reader.GetValue(6),
                            RealTime = reader.GetNullableDouble(7),
                            LiveTime = reader.GetNullableDouble(8),
                            MineralId = reader.GetGuid(13),
                            MineralName = reader.GetString(14),
                        };
                        spectra.Add(spectrum);
                    }
                }
            }

            // One command is reused for every spectrum; the parameters are cleared on each pass so
            // that only one @Id is bound.
            using (var cmd = c.CreateCommand())
            {
                var propertyQuery =
                    $@"SELECT PropertyDescriptor_Id,ValueDouble,ValueText,ValueBoolean,Spectrum_Id FROM SpectrumProperty WHERE Spectrum_Id=@Id";
                foreach (var s in spectra)
                {
                    cmd.Transaction = Transaction;
                    cmd.CommandText = propertyQuery;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = s.SpectrumGuidId });
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            var propertyId = r.GetGuid(0);
                            // Both lookups throw KeyNotFoundException for an unknown descriptor
                            // Id, or for a name missing from PropertyDescriptorTypes, which aborts
                            // the migration.
                            var descriptorName = propertyDescriptorGuids[propertyId];
                            var valueType = PropertyDescriptorTypes[descriptorName];
                            object value = null;
                            // Only the column that matches the descriptor's type is read; a
                            // descriptor mapped to any DbType other than Double, String or Boolean
                            // throws.
                            switch (valueType)
                            {
                                case DbType.Double:
                                    value = r.GetNullableDouble(1);
                                    break;
                                case DbType.String:
                                    value = r.GetNullableString(2);
                                    break;
                                case DbType.Boolean:
                                    value = r.GetNullableBool(3);
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            // A second row with the same descriptor for one spectrum overwrites
                            // the earlier value.
                            s.SpectrumProperty[descriptorName] = value;
                        }
                    }
                }
            }

            foreach (var s in spectra)
            {
                var mineralVarietyIds = new List<Guid>();
                // Find all the varieties that this spectrum <mineral name> applies to
                using (var command = c.CreateCommand())
                {
                    command.Transaction = Transaction;
                    // RTRIM on both sides ignores trailing spaces, so a category named "Quartz "
                    // matches a MineralName of "Quartz".
                    command.CommandText =
                        $@"SELECT m.id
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
                    command.Parameters.Add(new SQLiteParameter("@MineralName",DbType.String) {Value = s.MineralName});
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var id = reader.GetGuid(0);
                            mineralVarietyIds.Add(id);
                        }
                    }
                }
                // Each variety gets its own new spectrum Id, so one source spectrum can yield
                // several copies. For example, three matching varieties give three new rows, each
                // with its own set of properties.
                foreach (var mineralVariety in mineralVarietyIds)
                {
                    var spectrumGuidString = SQLiteHelper.GetNewGuid();
                    using (var command = c.CreateCommand())
                    {
                        command.Transaction = Transaction;
                        // INSERT ... SELECT repeats the variety filters and adds m.Id, so it
                        // inserts one row per matching join row, which may be none.
                        command.CommandText =
                            $@"INSERT INTO MineralReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, Mineral_id) 
                                      SELECT {spectrumGuidString}, @SEMModel, @XRayDetector, @BeamVoltageKeV, @EnergyPerChannelKeV, @ZeroPeakChannelOffset, @ChannelCounts, @RealTime, NULL, @CuCountRate, @CalibrationAbs, @SigmaAbs, @SigmaLin, m.Id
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
                                      AND RTRIM(c.name) = RTRIM(@MineralName)
                                      AND m.Id=@MineralGuid";
                        command.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) { Value = newSem});
                        command.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) { Value = s.XrayDetector});
                        command.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) { Value = s.BeamVoltageKv});
                        command.Parameters.Add(new SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) { Value = s.EnergyPerChannelKv});
                        command.Parameters.Add(new SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) { Value = s.ZeroPeakChannelOffset});
                        command.Parameters.Add(new SQLiteParameter("@ChannelCounts", DbType.Binary) { Value = s.ChannelCountsBlob});
                        command.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Decimal) { Value = s.RealTime});
                        command.Parameters.Add(new SQLiteParameter("@LiveTime", DbType.Decimal) { Value = s.LiveTime});
                        command.Parameters.Add(new SQLiteParameter("@CuCountRate", DbType.Decimal) { Value = null});
                        command.Parameters.Add(new SQLiteParameter("@CalibrationAbs", DbType.Decimal) { Value = null});
                        command.Parameters.Add(new SQLiteParameter("@SigmaAbs", DbType.Decimal) { Value = null});
                        command.Parameters.Add(new SQLiteParameter("@SigmaLin", DbType.Decimal) { Value = null});
                        command.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = s.MineralName});
                        command.Parameters.Add(new SQLiteParameter("@MineralGuid", DbType.Guid) { Value = mineralVariety});
                        command.ExecuteNonQuery();
                        // The same command is reused with its parameters still bound. The count
                        // confirms that exactly one row got this Id before any properties are
                        // attached to it.
                        command.CommandText = $@"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {spectrumGuidString}";
                        if ((Int64)command.ExecuteScalar() != 1)
                        {
                            // If the insert matched zero rows, or more than one row carries the
                            // Id, the properties are skipped for this variety and the loop moves
                            // on.
                            continue;
                        }
                        
                        // Every buffered property is written against the new spectrum, with its
                        // type looked up again by name.
                        foreach (var kvp in s.SpectrumProperty)
                        {
                            var name = kvp.Key;
                            var value = kvp.Value;
                            var type = PropertyDescriptorTypes[name];
                            InsertSpectrumProperty(c, spectrumGuidString, value, type, name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one SpectrumProperty row, putting the value into the column that matches
        /// valueType and resolving PropertyDescriptor_Id by name through INSERT ... SELECT. If no
        /// descriptor has that name nothing is inserted; if several do, one row is inserted per
        /// descriptor.
        /// </summary>
        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, object value, DbType valueType, string descriptorName)
        {
            string columnName = null;
            switch (valueType)
            {
                case DbType.Double:
                    columnName = "ValueDouble";
                    break;
                case DbType.Boolean:
                    columnName = "ValueBoolean";
                    break;
                default:
                    // String is handled here in the default branch; any type other than Double,
                    // Boolean or String reaches Trace.Assert(false).
                    if (valueType == DbType.String)
                    {
                        columnName = "ValueText";
                    }
                    else
                    {
                        Trace.Assert(false, $"Spectrum Property does not support type {valueType}");
                    }
                    break;
            }
            using (var command = connection.CreateCommand())
            {
                command.CommandText =
                    $@"INSERT INTO SpectrumProperty (Id, {columnName}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";
                // The value is bound with valueType, while spectrumGuidString is interpolated so
                // that the row points at the Id inserted by CopyMinerals.
                command.Parameters.Add(new SQLiteParameter("@c1", valueType) {Value = value});
                command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) {Value = descriptorName});
                command.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Rewrites the detector model "XFlash 6 series" to "XFlash 6 Series" in both reference
        /// tables. The copy queries compare the capitalised spelling with SQLite's case-sensitive
        /// "=", so without this step rows stored in lower case would not be copied.
        /// </summary>
        private void FixBrukerXFlash6SeriesCaseMismatch(IDbConnection c, IDbTransaction t)
        {
            var fixElementsCommandText =
                $@"UPDATE ElementReferenceSpectra SET SystemConfig_XRayDetectorModel=""XFlash 6 Series"" WHERE SystemConfig_XRayDetectorModel=""XFlash 6 series""";
            var fixMineralsCommandText =
                $@"UPDATE MineralReferenceSpectra SET SystemConfig_XRayDetectorModel=""XFlash 6 Series"" WHERE SystemConfig_XRayDetectorModel=""XFlash 6 series""";
            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = fixElementsCommandText;
                command.ExecuteNonQuery();

                command.CommandText = fixMineralsCommandText;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The spelling fix runs first, and for each pair elements are copied before minerals.
        /// Everything uses the connection FluentMigrator passes to WithConnection.
        /// </summary>
        public override void Up()
        {
            Execute.WithConnection((c,t) =>
            {
                FixBrukerXFlash6SeriesCaseMismatch(c,t);
                foreach(var migration in EquivalentSems)
                {
                    var existingSem = migration.Value;
                    var newSem = migration.Key;
                    CopyElements(c,t,existingSem,newSem);
                    CopyMinerals(c,t,existingSem,newSem);
                }
            });
        }
    }
}
