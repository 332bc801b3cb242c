/*
 * Gives additional SEM models their own copies of the element and mineral reference spectra
 * already stored for an equivalent SEM model, limited to one detector model. Up first normalises
 * the capitalisation of that detector value in both spectra tables. Then, for each new/source pair
 * in EquivalentSems, it runs CopyElements and CopyMinerals inside the single connection and
 * transaction that FluentMigrator supplies. Each copy step reads every matching row into memory
 * before writing, gives each copy a fresh id and leaves the calibration columns empty. Mineral
 * copies are linked again to minerals found by category name and also receive the source
 * spectrum's properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// The attribute number is the version FluentMigrator uses to order and record this migration.
    /// </summary>
    [Migration(201709181521)]
    public class CopyTeneoReferenceSpectraToScios : MeltetraMigration
    {
        // SEMS is defined as a key-value pair: the key being the SEM to be added to the database, and the value being the SEM to copy from.
        private static readonly Dictionary<string, string> EquivalentSems = new Dictionary<string, string>()
        {
            {"Apreo", "Quanta FEG"},
            {"Scios", "Teneo"},
            {"Scios 2", "Teneo"},
        };

        /// <summary>
        /// Maps a property descriptor name to the value column its data lives in; any stored
        /// property whose descriptor name is absent here makes CopyMinerals throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, DbType> PropertyDescriptorTypes = new Dictionary<string, DbType>()
        {
            {"Detector angle", DbType.Double},
            {"Mn FWHM", DbType.Double},
            {"Source", DbType.String},
            {"Certification", DbType.Boolean},
            {"Hardness", DbType.Double},
            {"Remarks", DbType.String},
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
        /// Holds one source row in memory, so the whole read finishes and its reader is disposed
        /// before any insert runs on the same connection.
        /// </summary>
        private class ReferenceSpectrumToBeMigrated
        {
            public Guid SpectrumGuidId { get; set; }
            /// <summary>
            /// Read from the row but not written back; the copies take the new SEM value instead.
            /// </summary>
            public string Sem { get; set; }
            public string XrayDetector { get; set; }
            public double BeamVoltageKv { get; set; }
            public double EnergyPerChannelKv { get; set; }
            public int ZeroPeakChannelOffset { get; set; }
            /// <summary>
            /// Raw channel data, copied byte for byte into the new row.
            /// </summary>
            public byte[] ChannelCountsBlob { get; set; }
            /// <summary>
            /// Nullable because the source columns may be NULL; read with GetNullableDouble.
            /// </summary>
            public double? RealTime { get; set; }
            public double? LiveTime { get; set; }
        }

        private class ElementSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            /// <summary>
            /// Read from ordinal 13 of the SELECT * row, which assumes the table's column order
            /// matches the INSERT column list below.
            /// </summary>
            public int AtomicNumber { get; set; }
        }

        private class MineralSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            /// <summary>
            /// The property dictionary is created here and has a private setter, so it is never
            /// null for callers.
            /// </summary>
            public MineralSpectrumToBeMigrated()
            {
                SpectrumProperty = new Dictionary<string, object>();
            }

            /// <summary>
            /// Holds the joined category name, not a name from the mineral table; it drives the
            /// lookup of target minerals.
            /// </summary>
            public string MineralName { get; set; }
            /// <summary>
            /// Read for completeness; target minerals for the copies are found again by MineralName
            /// instead.
            /// </summary>
            public Guid MineralId { get; set; }
            public Dictionary<string, object> SpectrumProperty { get; private set; }
        }

        /// <summary>
        /// Builds an Id-to-Name lookup for every property descriptor so that property rows, which
        /// store only the descriptor id, can be resolved to the names used as keys in
        /// PropertyDescriptorTypes.
        /// </summary>
        private Dictionary<Guid, string> GetPropertyDescriptorGuids(IDbConnection c, IDbTransaction t)
        {
            var propertyDescriptorNamesById = new Dictionary<Guid, string>();
            using (var cmd = c.CreateCommand())
            {
                // Commands use the base migration's Transaction property so they take part in the
                // migration's transaction.
                cmd.Transaction = Transaction;
                cmd.CommandText = "SELECT Name,Id FROM PropertyDescriptor";
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var name = r.GetString(0);
                        var id = r.GetGuid(1);
                        // Indexer assignment: a repeated id would keep the last name read instead
                        // of throwing.
                        propertyDescriptorNamesById[id] = name;
                    }
                }
            }
            return propertyDescriptorNamesById;
        }

        /// <summary>
        /// Copies every element reference spectrum of existingSem with the detector filter to
        /// newSem, one insert per source row; existing rows for newSem are not checked.
        /// </summary>
        private void CopyElements(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            // SELECT * is read by ordinal: columns 0 to 8 and 13 are used, while 9 to 12, the
            // calibration values, are skipped because the copies leave them empty.
            var commandText = "SELECT * From ElementReferenceSpectra WHERE SystemConfig_SEMModel = @ExistingSem AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";
            var spectraToMigrate = new List<ElementSpectrumToBeMigrated>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = Transaction;
                cmd.CommandText = commandText;
                cmd.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) {Value = existingSem});
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var spectrum = new ElementSpectrumToBeMigrated
                        {
                            SpectrumGuidId = r.GetGuid(0),
                            Sem = r.GetString(1),
                            XrayDetector = r.GetString(2),
                            BeamVoltageKv = r.GetDouble(3),
                            EnergyPerChannelKv = r.GetDouble(4),
                            ZeroPeakChannelOffset = r.GetInt32(5),
                            ChannelCountsBlob = (byte[]) r.GetValue(6),
                            RealTime = r.GetNullableDouble(7),
                            LiveTime = r.GetNullableDouble(8),
                            AtomicNumber = r.GetInt32(13),
                        };
                        spectraToMigrate.Add(spectrum);
                    }
                }
            }
            foreach (var item in spectraToMigrate)
            {
                using (var cmd = c.CreateCommand())
                {
                    cmd.Transaction = Transaction;
                    // The new id is formatted into the SQL text, so the string GetNewGuid returns
                    // must itself be a valid SQL value; every other value is passed as a
                    // parameter.
                    cmd.CommandText = String.Format(@"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, AtomicNumber) VALUES ({0}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11, @c12, @c13)",
                        SQLiteHelper.GetNewGuid());

                    // Only the SEM column changes; the detector and acquisition values come from
                    // the source row.
                    cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.String) {Value = newSem});
                    cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.String) {Value = item.XrayDetector});
                    cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.Decimal) {Value = item.BeamVoltageKv});
                    cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.Decimal) {Value = item.EnergyPerChannelKv});
                    cmd.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) {Value = item.ZeroPeakChannelOffset});
                    cmd.Parameters.Add(new SQLiteParameter("@c6", DbType.Binary) {Value = item.ChannelCountsBlob});
                    cmd.Parameters.Add(new SQLiteParameter("@c7", DbType.Decimal) {Value = item.RealTime});
                    cmd.Parameters.Add(new SQLiteParameter("@c8", DbType.Decimal) {Value = item.LiveTime});
                    // CuCountRate, CalibrationAbs, SigmaAbs and SigmaLin start empty on every
                    // copy.
                    cmd.Parameters.Add(new SQLiteParameter("@c9", DbType.Decimal) {Value = null});
                    cmd.Parameters.Add(new SQLiteParameter("@c10", DbType.Decimal) {Value = null});
                    cmd.Parameters.Add(new SQLiteParameter("@c11", DbType.Decimal) {Value = null});
                    cmd.Parameters.Add(new SQLiteParameter("@c12", DbType.Decimal) {Value = null});
                    cmd.Parameters.Add(new SQLiteParameter("@c13", DbType.Int32) {Value = item.AtomicNumber});
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies mineral reference spectra in three passes: read source rows, load each one's
        /// properties, then insert a copy for each matching target mineral along with those
        /// properties.
        /// </summary>
        private void CopyMinerals(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            // Loaded once per call, so once per SEM pair.
            Dictionary<Guid, string> propertyNames = GetPropertyDescriptorGuids(c, t);

            // The category join yields one row per spectrum and category, so a spectrum in three
            // categories becomes three entries with the same SpectrumGuidId and different names at
            // ordinal 14.
            string commandText = @"SELECT mrs.[Id],SystemConfig_SEMModel,SystemConfig_XrayDetectorModel,SystemConfig_BeamVoltageKeV,EnergyPerChannelKeV,ZeroPeakChannelOffset,ChannelCounts,RealTime,LiveTime,CuCountRate,CalibrationAbs,SigmaAbs,SigmaLin,mrs.[Mineral_Id],Name FROM MineralReferenceSpectra mrs JOIN MineralCategories mc on mrs.[Mineral_Id] = mc.[Mineral_Id] JOIN Category c ON mc.[Category_Id] = c.[Id] WHERE SystemConfig_SEMModel = @ExistingSem  AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";

            var mineralsToMigrate = new List<MineralSpectrumToBeMigrated>();
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = Transaction;
                cmd.CommandText = commandText;
                cmd.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) {Value = existingSem});
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var spectrum = new MineralSpectrumToBeMigrated
                        {
                            SpectrumGuidId = r.GetGuid(0),
                            Sem = r.GetString(1),
                            XrayDetector = r.GetString(2),
                            BeamVoltageKv = r.GetDouble(3),
                            EnergyPerChannelKv = r.GetDouble(4),
                            ZeroPeakChannelOffset = r.GetInt32(5),
                            ChannelCountsBlob = (byte[]) r.GetValue(6),
                            RealTime = r.GetNullableDouble(7),
                            LiveTime = r.GetNullableDouble(8),
                            MineralId = r.GetGuid(13),
                            MineralName = r.GetString(14),
                        };
                        mineralsToMigrate.Add(spectrum);
                    }
                }
            }

            // One command is reused for all property queries; only its parameter changes between
            // spectra.
            using (var cmd = c.CreateCommand())
            {
                var commandString = String.Format(@"SELECT PropertyDescriptor_Id,ValueDouble,ValueText,ValueBoolean,Spectrum_Id FROM SpectrumProperty WHERE Spectrum_Id=@Id");
                foreach (var spectrum in mineralsToMigrate)
                {
                    cmd.Transaction = Transaction;
                    cmd.CommandText = commandString;
                    // Without clearing, a second @Id parameter would be added on each pass.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) {Value = spectrum.SpectrumGuidId});
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            var propertyDescriptorGuid = r.GetGuid(0);

                            // Throws KeyNotFoundException if the descriptor id is unknown or its
                            // name is not in PropertyDescriptorTypes, which aborts the whole
                            // migration.
                            string propertyName = propertyNames[propertyDescriptorGuid];
                            DbType propertyType = PropertyDescriptorTypes[propertyName];
                            object value;
                            // The descriptor's type selects which value column to read; for
                            // example "Title" is String, so ValueText at ordinal 2 is read and a
                            // NULL there is stored as null.
                            switch (propertyType)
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
                                    // Reached only if PropertyDescriptorTypes gains a type other
                                    // than these three.
                                    throw new ArgumentOutOfRangeException();
                            }
                            // Keyed by name, so a later row with the same descriptor overwrites an
                            // earlier one.
                            spectrum.SpectrumProperty[propertyName] = value;
                        }
                    }
                }
            }

            foreach (var spectrum in mineralsToMigrate)
            {
                // Collects every mineral at the 'Mineral Variety' level of the 'Dana
                // classification' grouping whose category name matches MineralName once trailing
                // spaces are trimmed; the list may be empty, in which case no copy is made.
                var mineralGuids = new List<Guid>();
                using (var cmd = c.CreateCommand())
                {
                    cmd.Transaction = Transaction;
                    // The nested subqueries resolve the grouping-level id by name, so a renamed
                    // level or grouping makes this return no rows.
                    cmd.CommandText = @"SELECT m.id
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
                    cmd.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) {Value = spectrum.MineralName});
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            Guid id = r.GetGuid(0);
                            mineralGuids.Add(id);
                        }
                    }
                }

                foreach (var mineralId in mineralGuids)
                {
                    // Kept as a string so that the insert, the count check and the property
                    // inserts all refer to the same new id.
                    var newGuidString = SQLiteHelper.GetNewGuid();

                    using (var cmd = c.CreateCommand())
                    {
                        cmd.Transaction = Transaction;
                        // INSERT...SELECT repeats the category filter with m.Id pinned to the
                        // collected id, so a row is inserted only while that mineral still
                        // matches; other values come from parameters.
                        cmd.CommandText = String.Format(@"INSERT INTO MineralReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, CuCountRate, CalibrationAbs, SigmaAbs, SigmaLin, Mineral_id) 
                                      SELECT {0}, @SEMModel, @XRayDetector, @BeamVoltageKeV, @EnergyPerChannelKeV, @ZeroPeakChannelOffset, @ChannelCounts, @RealTime, NULL, @CuCountRate, @CalibrationAbs, @SigmaAbs, @SigmaLin, m.Id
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
                                      AND m.Id=@MineralGuid", newGuidString);


                        cmd.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) {Value = newSem});
                        cmd.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) {Value = spectrum.XrayDetector});
                        cmd.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) {Value = spectrum.BeamVoltageKv});
                        cmd.Parameters.Add(new SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) {Value = spectrum.EnergyPerChannelKv});
                        cmd.Parameters.Add(new SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) {Value = spectrum.ZeroPeakChannelOffset});
                        cmd.Parameters.Add(new SQLiteParameter("@ChannelCounts", DbType.Binary) {Value = spectrum.ChannelCountsBlob});
                        cmd.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Decimal) {Value = spectrum.RealTime});
                        cmd.Parameters.Add(new SQLiteParameter("@LiveTime", DbType.Decimal) {Value = spectrum.LiveTime});
                        cmd.Parameters.Add(new SQLiteParameter("@CuCountRate", DbType.Decimal) {Value = null});
                        cmd.Parameters.Add(new SQLiteParameter("@CalibrationAbs", DbType.Decimal) {Value = null});
                        cmd.Parameters.Add(new SQLiteParameter("@SigmaAbs", DbType.Decimal) {Value = null});
                        cmd.Parameters.Add(new SQLiteParameter("@SigmaLin", DbType.Decimal) {Value = null});
                        cmd.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) {Value = spectrum.MineralName});
                        cmd.Parameters.Add(new SQLiteParameter("@MineralGuid", DbType.Guid) {Value = mineralId});

                        cmd.ExecuteNonQuery();

                        // Confirms the insert created exactly one row with the new id before
                        // properties are attached; a count of zero or more than one skips the
                        // property copy for this mineral.
                        cmd.CommandText = String.Format("SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {0}", newGuidString);
                        if ((long) cmd.ExecuteScalar() == 1)
                        {

                            // Each stored property, including null values, is copied to the new
                            // spectrum together with the column type taken from
                            // PropertyDescriptorTypes.
                            foreach (var propertyDescriptorName in spectrum.SpectrumProperty)
                            {
                                var name = propertyDescriptorName.Key;
                                var value = propertyDescriptorName.Value;
                                var type = PropertyDescriptorTypes[name];

                                InsertSpectrumProperty(c, newGuidString, value, type, name);
                            }

                            continue; // the mineral exists, so go to the next item.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one SpectrumProperty row for a spectrum, writing the value into the column that
        /// matches valueType and resolving the descriptor id from its name inside the SQL.
        /// </summary>
        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, object value, DbType valueType, string descriptorName)
        {
            string propertyName = null;
            // Double goes to ValueDouble, Boolean to ValueBoolean and String to ValueText,
            // matching the columns CopyMinerals reads from.
            switch (valueType)
            {
                case DbType.Double:
                    propertyName = "ValueDouble";
                    break;
                case DbType.Boolean:
                    propertyName = "ValueBoolean";
                    break;
                default:
                    if (valueType == DbType.String)
                    {
                        propertyName = "ValueText";
                    }
                    else
                    {
                        // Any other type triggers a Trace.Assert failure and leaves propertyName
                        // null.
                        System.Diagnostics.Trace.Assert(false, String.Format("Spectrum Property does not support type {0}",valueType.ToString()));
                    }
                    break;
            }
            using (var cmd = connection.CreateCommand())
            {
                // Selecting from propertydescriptor by name inserts one row per descriptor with
                // that name, or none if the name is missing; the new id and the spectrum id are
                // formatted into the text.
                cmd.CommandText = String.Format(@"INSERT INTO SpectrumProperty (Id, {0}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {1}, @c1, {2}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2", propertyName, SQLiteHelper.GetNewGuid(), spectrumGuidString);
                // The parameter is typed with the descriptor's own DbType so the value matches its
                // target column.
                cmd.Parameters.Add(new SQLiteParameter("@c1", valueType) {Value = value});
                cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.String) {Value = descriptorName});
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rewrites the lowercase 'series' spelling of the detector model in both spectra tables to
        /// the capitalised value that the copy queries filter on exactly; it must run before
        /// copying, or those rows would not be copied.
        /// </summary>
        private void FixBrukerXFlash6SeriesCaseMismatch(IDbConnection c, IDbTransaction t)
        {
            const string fixElements = "UPDATE ElementReferenceSpectra SET SystemConfig_XRayDetectorModel=\"XFlash 6 Series\" WHERE SystemConfig_XRayDetectorModel=\"XFlash 6 series\"";
            const string fixMinerals = "UPDATE MineralReferenceSpectra SET SystemConfig_XRayDetectorModel=\"XFlash 6 Series\" WHERE SystemConfig_XRayDetectorModel=\"XFlash 6 series\"";
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = Transaction;
                cmd.CommandText = fixElements;
                cmd.ExecuteNonQuery();

                cmd.CommandText = fixMinerals;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs all steps through Execute.WithConnection, which supplies the connection and
        /// transaction used by every helper.
        /// </summary>
        public override void Up()
        {
            Execute.WithConnection(
                (c, t) =>
                {
                    FixBrukerXFlash6SeriesCaseMismatch(c,t);
                    // Two keys share the same source value, so that source's spectra are read and
                    // copied twice, once for each new model.
                    foreach (var sem in EquivalentSems)
                    {
                        var existingSem = sem.Value;
                        // The key is the model that receives copies and the value is the model
                        // they are copied from, as the field comment states.
                        var newSem = sem.Key;

                        // Elements are copied before minerals; each helper reads only rows of the
                        // existing SEM, so rows inserted for the new SEM are not read again as
                        // sources.
                        CopyElements(c, t, existingSem, newSem);
                        CopyMinerals(c, t, existingSem, newSem);
                    }
                });

        }

        /// <summary>
        /// The copies receive fresh ids and are not tracked, so there is no inverse.
        /// </summary>
        public override void Down()
        {
            // Rolling back past this migration throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
