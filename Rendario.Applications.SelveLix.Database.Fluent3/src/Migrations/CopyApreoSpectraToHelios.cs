/*
 * Copies reference spectra from one SEM model name to another inside the connection and
 * transaction that Execute.WithConnection supplies. For each pair in EquivalentSems, Up passes the
 * dictionary value as the SEM to read and the key as the SEM to write. The source rows are XFlash
 * 6 Series element and mineral spectra recorded under the value, and each copy is saved under the
 * key. Element spectra are copied row for row. For mineral spectra, the code first loads each
 * spectrum's properties by descriptor name. It then inserts one copy for every mineral whose Dana
 * "Mineral Variety" category name matches, and gives each copy the same properties. Every phase
 * reads all of its rows into a list before it writes, so no insert runs while a reader on the same
 * table is still open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using FluentMigrator;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    /// <summary>
    /// With the added feature in NMA6.9.1 to support multiple SEM models with different calibrations to the same
    /// el/spec library, this is a one off migration to ensure that the existing Apreo reference spectra to be
    /// available to the Helios models at the expense of bloating the databases that are currently out in the field
    /// </summary>
    [Migration(202302221200)]
    public class CopyApreoSpectraToHelios : Migration
    {
        /// <summary>
        /// The key is the SEM name written into new rows, and the value is the SEM name whose
        /// spectra are read, because of the argument order used in Up.
        /// </summary>
        private static readonly Dictionary<string, string> EquivalentSems = new Dictionary<string, string>
        {
            {DeviceNameMangler.GetSemName("Helios"), "Apreo"}
        };
        
        /// <summary>
        /// Maps each property descriptor name to the type of its value column. CopyMinerals indexes
        /// this map for every property it finds, so a descriptor name missing from it throws
        /// KeyNotFoundException and aborts the migration. Double values go to ValueDouble, String
        /// values to ValueText and Boolean values to ValueBoolean.
        /// </summary>
        private static readonly Dictionary<string, DbType> PropertyDescriptorTypes = new Dictionary<string, DbType>
        {
            { "Detector angle", DbType.Double },
            { "Mn FWHM", DbType.Double },
            { "Source", DbType.String },
            { "Certification", DbType.Boolean },
            { "Hardness", DbType.Double },
            { "Remarks", DbType.String },
            { "Acquisition date", DbType.String },
            { "Beam current", DbType.Double },
            { "Dead time", DbType.Double },
            { "Density", DbType.Double },
            { "Title", DbType.String },
            { "Total counts", DbType.Double },
            { "Unique ID", DbType.String },
            { "BSE", DbType.Double },
            { "CountRate", DbType.Double },
            { "SpectralMatch", DbType.Double },
        };

        /// <summary>
        /// Holds one source row between the read phase and the insert phase. Only the properties
        /// read with GetNullableDouble may be null.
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
            public double? RealTime { get; set; }
            public double? LiveTime { get; set; }
            public double? ZeroPeakEnergyOffsetKeV { get; set; }
            public double? MnFWHMKv { get; set; }
        }
        /// <summary>
        /// Element rows also carry the atomic number, which is copied unchanged.
        /// </summary>
        private class ElementSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public int AtomicNumber { get; set; }
        }
        
        /// <summary>
        /// The property dictionary is created in the constructor and has a private setter, so
        /// callers fill it in place. Keys are descriptor names and values are the boxed nullable
        /// value read for that descriptor.
        /// </summary>
        private class MineralSpectrumToBeMigrated : ReferenceSpectrumToBeMigrated
        {
            public MineralSpectrumToBeMigrated()
            {
                SpectrumProperty = new Dictionary<string, object>();
            }
            
            public string MineralName { get; set; }
            public Guid MineralId { get; set; }
            public Dictionary<string, object> SpectrumProperty { get; private set; }
        }
        
        /// <summary>
        /// Builds a map from descriptor Id to descriptor name, which CopyMinerals uses to turn
        /// SpectrumProperty.PropertyDescriptor_Id into a name it can look up in
        /// PropertyDescriptorTypes.
        /// </summary>
        private Dictionary<Guid, string> GetPropertyDescriptorGuids(IDbConnection c, IDbTransaction t)
        {
            var guidMap = new Dictionary<Guid, string>();
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = "SELECT Name,Id FROM PropertyDescriptor";

                using (var dr = dc.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var name = dr.GetString(0);
                        var guid = dr.GetGuid(1);
                        guidMap[guid] = name;
                    }
                }
            }

            return guidMap;
        }

        /// <summary>
        /// Reads every element spectrum for the given SEM and the fixed detector model, then
        /// inserts one copy per row. Each copy has a new Id and the new SEM name, and every other
        /// value is copied unchanged. The source Id is stored in SpectrumGuidId but is not reused.
        /// </summary>
        private void CopyElements(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            var selectElementSpectraSql = "SELECT * From ElementReferenceSpectra WHERE SystemConfig_SEMModel = @ExistingSem AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";

            var spectraToBeMigrated = new List<ElementSpectrumToBeMigrated>();
            
            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = selectElementSpectraSql;
                dc.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) { Value = existingSem });

                // Columns are read by position, which ties this code to the current column order
                // of ElementReferenceSpectra.
                using (var dr = dc.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var spectrumToBeMigrated = new ElementSpectrumToBeMigrated
                        {
                            SpectrumGuidId = dr.GetGuid(0),
                            Sem = dr.GetString(1),
                            XrayDetector = dr.GetString(2),
                            BeamVoltageKv = dr.GetDouble(3),
                            EnergyPerChannelKev = dr.GetDouble(4),
                            ZeroPeakChannelOffset = dr.GetInt32(5),
                            ChannelCountsBlob = (byte[])dr.GetValue(6),
                            RealTime = dr.GetNullableDouble(7),
                            LiveTime = dr.GetNullableDouble(8),
                            ZeroPeakEnergyOffsetKeV = dr.GetDouble(10),
                            AtomicNumber = dr.GetInt32(13),
                            MnFWHMKv = dr.GetNullableDouble(dr.GetOrdinal("MnFWHMKv"))
                        };
                        
                        spectraToBeMigrated.Add(spectrumToBeMigrated);
                    }
                }
            }

            foreach (var sr in spectraToBeMigrated)
            {
                using (var dc = c.CreateCommand())
                {
                    dc.Transaction = t;
                    // The new Id from SQLiteHelper.GetNewGuid is written directly into the SQL
                    // text. Every other value is passed as a parameter.
                    dc.CommandText = $"INSERT INTO ElementReferenceSpectra (Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, ZeroPeakEnergyOffsetKeV, AtomicNumber, MnFWHMKv) VALUES ({SQLiteHelper.GetNewGuid()}, @c1, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11)";
                    
                    dc.Parameters.Add(new SQLiteParameter("@c1", DbType.String) { Value = newSem });
                    dc.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = sr.XrayDetector});
                    dc.Parameters.Add(new SQLiteParameter("@c3", DbType.Decimal) { Value = sr.BeamVoltageKv});
                    dc.Parameters.Add(new SQLiteParameter("@c4", DbType.Decimal) { Value = sr.EnergyPerChannelKev});
                    dc.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) { Value = sr.ZeroPeakChannelOffset});
                    dc.Parameters.Add(new SQLiteParameter("@c6", DbType.Binary) { Value = sr.ChannelCountsBlob});
                    dc.Parameters.Add(new SQLiteParameter("@c7", DbType.Decimal) { Value = sr.RealTime});
                    dc.Parameters.Add(new SQLiteParameter("@c8", DbType.Decimal) { Value = sr.LiveTime});
                    dc.Parameters.Add(new SQLiteParameter("@c9", DbType.Decimal) { Value = sr.ZeroPeakEnergyOffsetKeV});
                    dc.Parameters.Add(new SQLiteParameter("@c10", DbType.Int32) { Value = sr.AtomicNumber});
                    dc.Parameters.Add(new SQLiteParameter("@c11", DbType.Double) { Value = sr.MnFWHMKv});
                    dc.ExecuteNonQuery();
                }
            }
        }
        
        /// <summary>
        /// Runs in three phases: read the spectra, load their properties, then insert copies per
        /// matching mineral. The join to MineralCategories and Category yields one row for each
        /// spectrum and category pair. A spectrum whose mineral has two categories is therefore
        /// read twice, each time with the name found at column 18.
        /// </summary>
        private void CopyMinerals(IDbConnection c, IDbTransaction t, string existingSem, string newSem)
        {
            var propertyDescriptorGuids = GetPropertyDescriptorGuids(c, t);

            var selectMineralSpectraSql = "SELECT * FROM MineralReferenceSpectra mrs JOIN MineralCategories mc on mrs.[Mineral_Id] = mc.[Mineral_Id]JOIN Category c ON mc.[Category_Id] = c.[Id]WHERE SystemConfig_SEMModel = @ExistingSem  AND SystemConfig_XRayDetectorModel = 'XFlash 6 Series'";
            var spectraToBeMigrated = new List<MineralSpectrumToBeMigrated>();

            using (var dc = c.CreateCommand())
            {
                dc.Transaction = t;
                dc.CommandText = selectMineralSpectraSql;
                dc.Parameters.Add(new SQLiteParameter("@ExistingSem", DbType.String) { Value = existingSem });

                using (var dr = dc.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var spectrumToBeMigrated = new MineralSpectrumToBeMigrated
                        {
                            SpectrumGuidId = dr.GetGuid(0),
                            Sem = dr.GetString(1),
                            XrayDetector = dr.GetString(2),
                            BeamVoltageKv = dr.GetDouble(3),
                            EnergyPerChannelKev = dr.GetDouble(4),
                            ZeroPeakChannelOffset = dr.GetInt32(5),
                            ChannelCountsBlob = (byte[])dr.GetValue(6),
                            RealTime = dr.GetNullableDouble(7),
                            LiveTime = dr.GetNullableDouble(8),
                            ZeroPeakEnergyOffsetKeV = dr.GetDouble(10),
                            MineralId = dr.GetGuid(13),
                            MnFWHMKv = dr.GetNullableDouble(14),
                            MineralName = dr.GetString(18),
                        };
                        
                        spectraToBeMigrated.Add(spectrumToBeMigrated);
                    }
                }
            }
            
            // One command is reused for every spectrum. Parameters.Clear removes the previous @Id
            // so that only one @Id parameter is bound per query.
            using (var dc = c.CreateCommand())
            {
                var selectSpectraPropertiesSql = $"SELECT PropertyDescriptor_Id,ValueDouble,ValueText,ValueBoolean,Spectrum_Id FROM SpectrumProperty WHERE Spectrum_Id=@Id";
                foreach (var sr in spectraToBeMigrated)
                {
                    dc.Transaction = t;
                    dc.CommandText = selectSpectraPropertiesSql;
                    dc.Parameters.Clear();
                    dc.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) {Value = sr.SpectrumGuidId});

                    using (var dr = dc.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var descriptorGuid = dr.GetGuid(0);
                            // Both indexers throw if the descriptor Id is absent from
                            // PropertyDescriptor or if its name is absent from
                            // PropertyDescriptorTypes.
                            var descriptorName = propertyDescriptorGuids[descriptorGuid];
                            var descriptorType = PropertyDescriptorTypes[descriptorName];

                            object val;
                            // Only the value column that matches the descriptor's type is read,
                            // and the other two are ignored. If a spectrum has the same descriptor
                            // twice, the last value read wins.
                            switch (descriptorType)
                            {
                                case DbType.Double:
                                    val = dr.GetNullableDouble(1);
                                    break;
                                case DbType.String:
                                    val = dr.GetNullableString(2);
                                    break;
                                case DbType.Boolean:
                                    val = dr.GetNullableBool(3);
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }

                            sr.SpectrumProperty[descriptorName] = val;
                        }
                    }
                }
            }


            // A source spectrum whose name matches no Dana mineral variety produces no copies. A
            // name that matches two minerals produces two copies, each with its own new Id.
            foreach (var sr in spectraToBeMigrated)
            {
                var selectMineralGuids = new List<Guid>();

                using (var dc = c.CreateCommand())
                {
                    // Use the dana classification and mineral variety names to match the new SEM's grouping levels
                    // (assumption is that both SEM models use the same grouping levels)
                    dc.Transaction = t;
                    dc.CommandText = @"SELECT m.id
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
                    dc.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) {Value = sr.MineralName});

                    using (var dr = dc.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var mineralGuid = dr.GetGuid(0);
                            selectMineralGuids.Add(mineralGuid);
                        }
                    }
                }

                // Each copy gets a new Id, and the same Id string is reused in the follow-up count
                // and in every property insert, which ties the properties to this row.
                foreach (var mineralGuid in selectMineralGuids)
                {
                    var newGuid = SQLiteHelper.GetNewGuid();

                    using (var dc = c.CreateCommand())
                    {
                        dc.Transaction = t;

                        // Hack - FluentMigrator rejects inserting directly from a select statement
                        // We replace the mineral variety name with the values from the current row's mineralguid
                        // LiveTime stays NULL, as in the other reference spectrum copies: a mineral's live
                        // time is filled in for its own configuration (MineralLiveTimeLogicMigration).
                        dc.CommandText = $@"INSERT INTO MineralReferenceSpectra  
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
                                    SELECT  {newGuid}, 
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

                        dc.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) { Value = newSem });
                        dc.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) { Value = sr.XrayDetector });
                        dc.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) { Value = sr.BeamVoltageKv });
                        dc.Parameters.Add(new SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) { Value = sr.EnergyPerChannelKev });
                        dc.Parameters.Add(new SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) { Value = sr.ZeroPeakChannelOffset });
                        dc.Parameters.Add(new SQLiteParameter("@ChannelCounts", DbType.Binary) { Value = sr.ChannelCountsBlob });
                        dc.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Decimal) { Value = sr.RealTime });
                        dc.Parameters.Add(new SQLiteParameter("@LiveTime", DbType.Decimal) { Value = sr.LiveTime });
                        dc.Parameters.Add(new SQLiteParameter("@ZeroPeakEnergyOffsetKeV", DbType.Decimal) { Value = sr.ZeroPeakEnergyOffsetKeV });
                        dc.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = sr.MineralName });
                        dc.Parameters.Add(new SQLiteParameter("@MineralGuid", DbType.Guid) { Value = mineralGuid });
                        dc.Parameters.Add(new SQLiteParameter("@MnFWHMKv", DbType.Double) { Value = sr.MnFWHMKv });
                        dc.ExecuteNonQuery();

                        // INSERT ... SELECT writes no row when its WHERE clause matches nothing.
                        // The count confirms that the new spectrum exists before any properties
                        // are attached to its Id.
                        dc.CommandText = $"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {newGuid}";

                        var insertedRecordCount = (long)dc.ExecuteScalar();
                        if (insertedRecordCount == 1)
                        {
                            foreach (var kvp in sr.SpectrumProperty)
                            {
                                var key = kvp.Key;
                                var value = kvp.Value;
                                // The type is looked up again by name so that
                                // InsertSpectrumProperty can choose the column and the parameter
                                // type.
                                var valueType = PropertyDescriptorTypes[key];
                            
                                InsertSpectrumProperty(c, newGuid, value, valueType, key);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the value column from the type, then inserts through a SELECT on
        /// propertydescriptor so that the descriptor Id is resolved by name. If no descriptor has
        /// that name, no row is written. If several descriptors share the name, one row is written
        /// for each. Any type other than the three handled here throws.
        /// </summary>
        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, object value, DbType valueType, string descriptorName)
        {
             string valueColumName = null;
            switch (valueType)
            {
                case DbType.Double:
                    valueColumName = "ValueDouble";
                    break;
                case DbType.String:
                    valueColumName = "ValueText";
                    break;
                case DbType.Boolean:
                    valueColumName = "ValueBoolean";
                    break;
                default:
                    throw new Exception($"Spectrum Property does not support type {valueType}");
            }
            using (var command = connection.CreateCommand())
            {
                command.CommandText = $@"INSERT INTO SpectrumProperty (Id, {valueColumName}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";

                command.Parameters.Add(new SQLiteParameter("@c1", valueType) { Value = value });
                command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = descriptorName });
                command.ExecuteNonQuery();
            }
        }

        public override void Up()
        {
            // In each call the first argument (kvp.Value) fills the existingSem parameter and the
            // second (kvp.Key) fills newSem. Rows are therefore read under the value name and
            // written under the key name, whatever the local names say.
            Execute.WithConnection((c,t) =>
            {
                foreach (var kvp in EquivalentSems)
                {
                    // select records for the OEM name
                    var newSem = kvp.Value;
                    
                    // Apply that so that it looks like the original records
                    var existingSem = kvp.Key;
                    
                    // Now perform the migration in both tables
                    CopyElements(c, t, newSem, existingSem);
                    CopyMinerals(c, t, newSem, existingSem);
                }
            });
        }
        
        /// <summary>
        /// Rolling back past this version raises NotSupportedException, so the copied spectra stay
        /// in place.
        /// </summary>
        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
