/*
 * Copies reference spectra recorded on one SEM model so that each SEM model listed as its
 * equivalent gets a copy of its own. For each pair, element spectra and then mineral spectra with
 * the 'XFlash 6 Series' detector are first read into in-memory records. Each record is then
 * written back as a new row under the new SEM name with a freshly generated Id. Mineral spectra
 * also bring their SpectrumProperty rows: descriptor Ids are turned into names, and a fixed
 * name-to-type table picks which value column is read and written. Mineral copies are attached to
 * minerals found again by category name under the Dana classification's 'Mineral Variety' level,
 * and the migration cannot be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using FluentMigrator;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator uses this number as the migration's version, to order it among the other
    /// migrations and to record that it has run.
    /// </summary>
    [Migration(202008061400)]
    public class _202008061400_CopyQuattroReferenceSpectraToNewSems : MeltetraMigration
    {
        /// <summary>
        /// Maps each new SEM name (key) to the existing SEM whose spectra it receives (value). Both
        /// entries point at "Quattro", so Up copies the Quattro spectra twice, once under the
        /// mangled "Prisma" name and once under the mangled "Apreo 2" name.
        /// </summary>
        private static readonly Dictionary<string, string> EquivalentSems = new Dictionary<string, string>
        {
            [DeviceNameMangler.GetSemName("Prisma")] = "Quattro",
            [DeviceNameMangler.GetSemName("Apreo 2")] = "Quattro",
        };


        /// <summary>
        /// Reads every PropertyDescriptor row into a lookup from Id to Name. CopyMinerals uses it
        /// to turn the PropertyDescriptor_Id stored on each SpectrumProperty row into the name that
        /// PropertyDescriptorTypes is keyed by.
        /// </summary>
        private Dictionary<Guid, string> GetPropertyDescriptorGuids(IDbConnection c, IDbTransaction t)
        {
            var propertyDescriptorGuids = new Dictionary<Guid, string>();
            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = "SELECT Name,Id FROM PropertyDescriptor";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var name = reader.GetString(0);
                        var guid = reader.GetGuid(1);

                        // Indexer assignment rather than Add, so if an Id comes back twice the
                        // later row's name replaces the earlier one instead of throwing.
                        propertyDescriptorGuids[guid] = name;
                    }
                }
            }

            return propertyDescriptorGuids;
        }


        /// <summary>
        /// Decides, for each descriptor name, which SpectrumProperty value column is used: Double
        /// means ValueDouble, String means ValueText and Boolean means ValueBoolean. For example,
        /// "Certification" is read from ValueBoolean and written back to ValueBoolean. Every entry
        /// is one of these three types. A descriptor name missing from this table makes the indexer
        /// throw KeyNotFoundException, which stops the migration.
        /// </summary>
        private static readonly Dictionary<string, DbType> PropertyDescriptorTypes = new Dictionary<string, DbType>
        {
            ["Detector angle"] = DbType.Double,
            ["Mn FWHM"] = DbType.Double,
            ["Source"] = DbType.String,
            ["Certification"] = DbType.Boolean,
            ["Hardness"] = DbType.Double,
            ["Remarks"] = DbType.String,
            ["Acquisition date"] = DbType.String,
            ["Beam current"] = DbType.Double,
            ["Dead time"] = DbType.Double,
            ["Density"] = DbType.Double,
            ["Title"] = DbType.String,
            ["Total counts"] = DbType.Double,
            ["Unique ID"] = DbType.String,

            ["BSE"] = DbType.Double,
            ["CountRate"] = DbType.Double,
            ["SpectralMatch"] = DbType.Double,
        };


        /// <summary>
        /// Holds one spectrum row's column values in memory between the read phase and the insert
        /// phase. The Id is kept only so that the spectrum's properties can be looked up; the copy
        /// gets a new Id.
        /// </summary>
        private class ReferenceSpectrumToBeMigrated
        {
            public Guid SpectrumGuidId { get; set; }
            public string Sem { get; set; }
            public string XrayDetector { get; set; }
            public double BeamVoltageKv { get; set; }
            public double EnergyPerChannelKev { get; set; }
            public int ZeroPeakChannelOffset { get; set; }
            public byte[] ChannelCountsBlob { get; set; }
            /// <summary>
            /// RealTime, LiveTime and MnFWHMKv are nullable because they are read through the
            /// nullable reader helpers. ZeroPeakEnergyOffsetKeV is filled with GetDouble.
            /// </summary>
            public double? RealTime { get; set; }
            public double? LiveTime { get; set; }
            public double? ZeroPeakEnergyOffsetKeV { get; set; }
            public Double? MnFWHMKv { get; set; }
        }

        /// <summary>
        /// Adds the atomic number that identifies which element an ElementReferenceSpectra row
        /// belongs to.
        /// </summary>
        private class ElementSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public int AtomicNumber { get; set; }
        }


        /// <summary>
        /// Adds the mineral name used to find the target minerals again, and the spectrum's
        /// properties keyed by descriptor name.
        /// </summary>
        private class MineralSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public MineralSpectrumToBeMigrated()
            {
                // Creating the dictionary here lets the property-reading loop in CopyMinerals add
                // entries without a null check. The property itself has no setter.
                SpectrumProperty = new Dictionary<string, object>();
            }


            public string MineralName { get; set; }
            public Guid MineralId { get; set; }

            public Dictionary<string, object> SpectrumProperty { get; }
        }


        /// <summary>
        /// Copies every element spectrum of existingSem to newSem in two phases. First all matching
        /// rows are read into a list, and the reader is closed. Then one INSERT runs per collected
        /// row. Because of this order, no insert runs while the reader over the same table is still
        /// open.
        /// </summary>
        private void CopyElements(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            // Only spectra taken with the 'XFlash 6 Series' detector are copied. Spectra of
            // existingSem with any other detector model are left without a counterpart.
            var elementSpectraQuery = "SELECT * From ElementReferenceSpectra WHERE SystemConfig_SEMModel = @ExistingSem AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";
            var toBeMigrated = new List<ElementSpectrumToBeMigrated>();

            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = elementSpectraQuery;
                command.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) { Value = existingSem });

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The ordinals depend on the column order of SELECT * on
                        // ElementReferenceSpectra. Ordinals 9, 11 and 12 are not read, and
                        // MnFWHMKv is found by name rather than by position.
                        var migration = new ElementSpectrumToBeMigrated()
                        {
                            SpectrumGuidId = reader.GetGuid(0),
                            Sem = reader.GetString(1),
                            XrayDetector = reader.GetString(2),
                            BeamVoltageKv = reader.GetDouble(3),
                            EnergyPerChannelKev = reader.GetDouble(4),
                            ZeroPeakChannelOffset = reader.GetInt32(5),
                            ChannelCountsBlob = (byte[])reader.GetValue(6),
                            RealTime = reader.GetNullableDouble(7),
                            LiveTime = reader.GetNullableDouble(8),
                            ZeroPeakEnergyOffsetKeV = reader.GetDouble(10),
                            AtomicNumber = reader.GetInt32(13),
                            MnFWHMKv = reader.GetNullableDouble(reader.GetOrdinal("MnFWHMKv")),
                        };

                        toBeMigrated.Add(migration);
                    }
                }
            }

            // Each collected row becomes exactly one new row. The Id comes from
            // SQLiteHelper.GetNewGuid and is spliced into the SQL text. All other values are bound
            // as parameters, and the SEM column is the only one that changes.
            foreach (var migration in toBeMigrated)
            {
                using (var copyCommand = c.CreateCommand())
                {
                    copyCommand.Transaction = Transaction;
                    copyCommand.CommandText =
                        $"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, ZeroPeakEnergyOffsetKeV, AtomicNumber, MnFWHMKv) " +
                        $"VALUES ({SQLiteHelper.GetNewGuid()}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11)";

                    // @c1 carries the new SEM name instead of migration.Sem; this substitution is
                    // what makes the copy belong to the equivalent SEM.
                    copyCommand.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = newSem });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = migration.XrayDetector });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c3", DbType.Decimal) { Value = migration.BeamVoltageKv });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c4", DbType.Decimal) { Value = migration.EnergyPerChannelKev });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) { Value = migration.ZeroPeakChannelOffset });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c6", DbType.Binary) { Value = migration.ChannelCountsBlob });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c7", DbType.Decimal) { Value = migration.RealTime });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c8", DbType.Decimal) { Value = migration.LiveTime });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c9", DbType.Decimal) { Value = migration.ZeroPeakEnergyOffsetKeV });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c10", DbType.Int32) { Value = migration.AtomicNumber });
                    copyCommand.Parameters.Add(new SQLiteParameter("@c11", DbType.Double) { Value = migration.MnFWHMKv });

                    copyCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies mineral spectra of existingSem to newSem in four steps: load the descriptor
        /// lookup; read the spectra; read each spectrum's properties; then, for every mineral that
        /// matches the spectrum's category name, insert a copy and its properties. A mineral name
        /// that matches no mineral produces no copy, and one that matches several minerals produces
        /// one copy each.
        /// </summary>
        private void CopyMinerals(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            // Built once per call and shared by every spectrum read below.
            var propertyDescriptors = this.GetPropertyDescriptorGuids(c, t);

            // The joins add the MineralCategories and Category columns after the spectrum columns.
            // A spectrum whose mineral sits in several categories therefore comes back once per
            // category, and each such row becomes its own entry in toBeMigrated.
            var mineralSpectraQuery = $"SELECT * FROM MineralReferenceSpectra mrs " +
                                      $"JOIN MineralCategories mc on mrs.[Mineral_Id] = mc.[Mineral_Id]" +
                                      $"JOIN Category c ON mc.[Category_Id] = c.[Id]" +
                                      $"WHERE SystemConfig_SEMModel = @ExistingSem  AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";

            var toBeMigrated = new List<MineralSpectrumToBeMigrated>();
            using (var command = c.CreateCommand())
            {
                command.Transaction = Transaction;
                command.CommandText = mineralSpectraQuery;
                command.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) { Value = existingSem });

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals 0 to 10 follow the spectrum table's columns as in CopyElements.
                        // Ordinal 18 lies within the joined columns, and its value is later
                        // matched against Category names as MineralName.
                        var migration = new MineralSpectrumToBeMigrated()
                        {
                            SpectrumGuidId = reader.GetGuid(0),
                            Sem = reader.GetString(1),
                            XrayDetector = reader.GetString(2),
                            BeamVoltageKv = reader.GetDouble(3),
                            EnergyPerChannelKev = reader.GetDouble(4),
                            ZeroPeakChannelOffset = reader.GetInt32(5),
                            ChannelCountsBlob = (byte[])reader.GetValue(6),
                            RealTime = reader.GetNullableDouble(7),
                            LiveTime = reader.GetNullableDouble(8),
                            ZeroPeakEnergyOffsetKeV = reader.GetDouble(10),
                            MineralId = reader.GetGuid(13),
                            MnFWHMKv = reader.GetNullableDouble(14),
                            MineralName = reader.GetString(18),
                        };

                        toBeMigrated.Add(migration);
                    }
                }
            }

            // A single command is reused for every spectrum. Only its @Id parameter changes from
            // one spectrum to the next.
            using (var spectrumPropQuery = c.CreateCommand())
            {
                var spectrumPropertyCommands = $"SELECT PropertyDescriptor_Id,ValueDouble,ValueText,ValueBoolean,Spectrum_Id FROM SpectrumProperty WHERE Spectrum_Id=@Id";
                foreach (var migration in toBeMigrated)
                {
                    spectrumPropQuery.Transaction = Transaction;
                    spectrumPropQuery.CommandText = spectrumPropertyCommands;

                    // Clearing the parameters first keeps a single @Id bound; without it, each
                    // pass would add another @Id parameter to the collection.
                    spectrumPropQuery.Parameters.Clear();
                    spectrumPropQuery.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = migration.SpectrumGuidId });

                    using (var spectrumPropReader = spectrumPropQuery.ExecuteReader())
                    {
                        while (spectrumPropReader.Read())
                        {
                            var propDescriptorId = spectrumPropReader.GetGuid(0);
                            // Throws KeyNotFoundException if the property's descriptor Id is
                            // missing from the lookup built at the start of CopyMinerals.
                            var propName = propertyDescriptors[propDescriptorId];

                            var type = PropertyDescriptorTypes[propName];

                            object value;
                            // The descriptor's type picks which of the three selected value
                            // columns to read. For example, a "Remarks" property is read from
                            // ValueText at ordinal 2, and the other two columns are ignored.
                            switch (type)
                            {
                                case DbType.Double:
                                    value = spectrumPropReader.GetNullableDouble(1);
                                    break;

                                case DbType.String:
                                    value = spectrumPropReader.GetNullableString(2);
                                    break;

                                case DbType.Boolean:
                                    value = spectrumPropReader.GetNullableBool(3);
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            // Keyed by descriptor name, so a second property with the same
                            // descriptor on one spectrum overwrites the first.
                            migration.SpectrumProperty[propName] = value;
                        }
                    }
                }
            }

            // The mineral lookup runs per collected entry, with the entry's MineralName, so
            // entries with the same name repeat the same query.
            foreach (var migration in toBeMigrated)
            {
                var mineralGuids = new List<Guid>();
                using (var getMineralIdCommand = c.CreateCommand())
                {
                    getMineralIdCommand.Transaction = Transaction;
                    // Finds every mineral with a category on the 'Mineral Variety' level of the
                    // 'Dana classification' grouping whose name equals MineralName. RTRIM on both
                    // sides ignores trailing spaces, so "Quartz " matches "Quartz".
                    getMineralIdCommand.CommandText =
                        @"SELECT m.id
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
                    getMineralIdCommand.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = migration.MineralName });

                    using (var reader = getMineralIdCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var guid = reader.GetGuid(0);
                            mineralGuids.Add(guid);
                        }
                    }
                }

                // One copy per matching mineral; an empty result leaves this spectrum uncopied.
                foreach (var mineralGuid in mineralGuids)
                {
                    // The same generated text is spliced into the INSERT, the count check and each
                    // property row's Spectrum_Id.
                    var refSpecGuid = SQLiteHelper.GetNewGuid();

                    using (var insert = c.CreateCommand())
                    {
                        insert.Transaction = Transaction;
                        // LiveTime stays NULL, as in the other reference spectrum copies: a mineral's live
                        // time is filled in for its own configuration (MineralLiveTimeLogicMigration).
                        insert.CommandText =
                            $@"INSERT INTO MineralReferenceSpectra  
                                            (Id, 
                                            SystemConfig_SEMModel, 
                                            SystemConfig_XRayDetectorModel, 
                                            SystemConfig_BeamVoltageKeV, 
                                            EnergyPerChannelKeV, 
                                            ZeroPeakChannelOffset, 
                                            ChannelCounts, 
                                            RealTime, 
                                            LiveTime, 
                                            ZeroPeakEnergyOffsetKeV, 
                                            Mineral_id,
                                            MnFWHMKv) 
                                    SELECT  {refSpecGuid}, 
                                            @SEMModel, 
                                            @XRayDetector, 
                                            @BeamVoltageKeV, 
                                            @EnergyPerChannelKeV, 
                                            @ZeroPeakChannelOffset, 
                                            @ChannelCounts, 
                                            @RealTime, 
                                            NULL, 
                                            @ZeroPeakEnergyOffsetKeV, 
                                            m.Id,
                                            @MnFWHMKv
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

                        // As in CopyElements, the new SEM name replaces the original one, and the
                        // other columns keep the source spectrum's values.
                        insert.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) { Value = newSem });
                        insert.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) { Value = migration.XrayDetector });
                        insert.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) { Value = migration.BeamVoltageKv });
                        insert.Parameters.Add(new SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) { Value = migration.EnergyPerChannelKev });
                        insert.Parameters.Add(new SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) { Value = migration.ZeroPeakChannelOffset });
                        insert.Parameters.Add(new SQLiteParameter("@ChannelCounts", DbType.Binary) { Value = migration.ChannelCountsBlob });
                        insert.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Decimal) { Value = migration.RealTime });
                        insert.Parameters.Add(new SQLiteParameter("@LiveTime", DbType.Decimal) { Value = migration.LiveTime });
                        insert.Parameters.Add(new SQLiteParameter("@ZeroPeakEnergyOffsetKeV", DbType.Decimal) { Value = migration.ZeroPeakEnergyOffsetKeV });
                        insert.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = migration.MineralName });
                        // Together with the repeated category filter in the SELECT, this limits
                        // the insert to the one mineral from the lookup. If that mineral no longer
                        // matches the filter, no row is written.
                        insert.Parameters.Add(new SQLiteParameter("@MineralGuid", DbType.Guid) { Value = mineralGuid });
                        insert.Parameters.Add(new SQLiteParameter("@MnFWHMKv", DbType.Double) { Value = migration.MnFWHMKv });

                        insert.ExecuteNonQuery();

                        // The same command is reused with new SQL, to count rows carrying the Id
                        // just written. The leftover parameters are not referenced by the new
                        // text.
                        insert.CommandText = $"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {refSpecGuid}";
                        // COUNT(*) comes back as a 64-bit integer, hence the cast to long. Any
                        // count other than exactly one skips the properties and moves on to the
                        // next mineral.
                        if ((long)insert.ExecuteScalar() != 1)
                            continue; // failed to save record, skip properties

                        // Each property stored on the source spectrum is written once for every
                        // copy, keeping the same descriptor name and value type.
                        foreach (var prop in migration.SpectrumProperty)
                        {
                            var name = prop.Key;
                            var value = prop.Value;

                            var valueType = PropertyDescriptorTypes[name];
                            InsertSpectrumProperty(c, refSpecGuid, value, valueType, name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one SpectrumProperty row linked to the spectrum whose Id text is spliced in as
        /// spectrumGuidString. The descriptor Id is resolved by name inside the INSERT...SELECT, so
        /// a name with no PropertyDescriptor row writes nothing, and the call does not fail. This
        /// command is not given a transaction.
        /// </summary>
        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, object value, DbType valueType, string descriptorName)
        {
            string field = null;
            switch (valueType)
            {
                case DbType.Double:
                    field = "ValueDouble";
                    break;

                case DbType.Boolean:
                    field = "ValueBoolean";
                    break;

                default:
                    // String is handled in the default branch; for example, ("Remarks", "abc",
                    // String) writes 'abc' into ValueText.
                    if (valueType == DbType.String)
                    {
                        field = "ValueText";
                    }
                    else
                    {
                        var msg = "Spectrum Property does not support type";
                        // Any other DbType fails this assertion and leaves field null.
                        System.Diagnostics.Trace.Assert(false, msg);
                    }

                    break;
            }

            using (var command = connection.CreateCommand())
            {
                // The value column name is spliced into the SQL text, while the value and the
                // descriptor name are bound as parameters. The row takes its PropertyDescriptor_Id
                // from the descriptor row found by name.
                command.CommandText = $@"INSERT INTO SpectrumProperty (Id, {field}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";

                // The value is bound with the same DbType that picked the column, so a Boolean
                // value is bound as Boolean into ValueBoolean.
                command.Parameters.Add(new SQLiteParameter("@c1", valueType) { Value = value });
                command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = descriptorName });

                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Runs the whole copy inside FluentMigrator's Execute.WithConnection, which hands the
        /// delegate the connection and transaction in use for this migration.
        /// </summary>
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // The dictionary key is the new SEM and the value is the source SEM, so the pair
                // is read the other way round from how it is declared.
                foreach (KeyValuePair<string, string> sems in EquivalentSems)
                {
                    var existingSemName = sems.Value;
                    var newSemName = sems.Key;

                    // Element spectra are copied before mineral spectra for each pair. Both calls
                    // filter on the existing SEM name, so rows already copied under the new name
                    // are not picked up again.
                    CopyElements(c, t, existingSemName, newSemName);
                    CopyMinerals(c, t, existingSemName, newSemName);
                }
            });
        }

        /// <summary>
        /// A rollback is refused with NotSupportedException, so the copied spectra and properties
        /// have to be removed by other means if needed.
        /// </summary>
        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
