using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using FluentMigrator;
using Welteren.Utils.Common.Databases.Migrations;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    /// <summary>
    /// Migration to add new mineral reference spectra as of May 2024.  
    /// Entries that already exist for a configuration, or whose SEM model is not present
    /// in the database, are skipped.
    /// </summary>
    [Migration(202405311200)]
    public partial class ImportMineralReferenceSpectraMay2024 : Migration
    {
        /// <summary>
        /// Each entry is one semicolon-separated record of exactly 20 fields; Up throws on the
        /// first record that breaks this.
        /// </summary>
        private static readonly string[] linesToImport;

        /// <summary>
        /// Helper to check if the reference spectrum is already contained.  Necessary for this create/import
        /// as the reference spectra may not have the same GUID's as the database that generated this spectrum file.
        /// </summary>
        /// <param name="connection">The database connection to use to check.</param>
        /// <param name="mineralName">The name of the mineral endmember to check the database for.</param>
        /// <param name="semModel">The SEM model that the mineral will be used with.</param>
        /// <param name="xrayDetector">The X-ray detector model that the mineral will be used with.</param>
        /// <param name="beamVoltageKv">The beam operating voltage associated with the sample mineral.</param>
        /// <returns>True if the mineral reference spectrum is already contained in the database for this config,
        /// false if not.</returns>
        private static bool DoesMineralSpectrumAlreadyExistAtConfig(IDbConnection connection, 
            string mineralName, string semModel, string xrayDetector, double beamVoltageKv)
        {
            // The detector model and mineral name must match whole, ignoring case (and trailing
            // spaces for the mineral name). The SEM model and beam voltage must match exactly.
            string checkExistenceQuery = @"
select count(*) from mineralreferencespectra mrs
join MineralEndMemberSummaryView mesv on mrs.MIneral_Id = mesv.MineralId
where mrs.SystemConfig_SEMModel = @SEMModel
and mrs.SystemConfig_BeamVoltageKeV = @BeamVoltageKeV
and mrs.SystemConfig_XRayDetectorModel = @XRayDetector COLLATE NOCASE
and RTRIM(mesv.EndMemberName) = RTRIM(@MineralName) COLLATE NOCASE";

            using (IDbCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = checkExistenceQuery;
                cmd.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) { Value = semModel });
                cmd.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Double) { Value = beamVoltageKv });
                cmd.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) { Value = xrayDetector });
                cmd.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = mineralName });
                // COUNT(*) comes back from SQLite as a 64-bit integer, so it is cast to long, not
                // int.
                return (long)cmd.ExecuteScalar() > 0;
            }
        }
        
        /// <inheritdoc />
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                var validSemModels = GetValidSemModels(c);

                foreach (var line in linesToImport)
                {
                    var words = line.Split(';');
                    // An empty line splits into one field, so the field count alone rejects it as
                    // well.
                    if (line.Length <= 0 || words.Length != 20)
                        throw new InvalidDataException("The mineral csv file doesn't contain the required fields for migration.");
                    
                    // The X-ray config... all fields are currently required
                    var edsDetector = words[0];
                    var edsDetectorAngle = Rendario.Applications.SelveLix.BasicTypes.Hardware.EdsGeometry
                          .GetXrayDetectorAngleBackup(edsDetector);
                    var xrayDetector = words[1];
                    var beamVoltage = Convert.ToDouble(words[2],  CultureInfo.InvariantCulture); // done manually to enforce '.' as decimal separator
                    var mineralName = words[12];

                    // The general reference spectrum
                    var energyPerChannel = Convert.ToDouble(words[3], CultureInfo.InvariantCulture); // done manually to enforce '.' as decimal separator
                    var zeroPeakChannelOffset = Convert.ToInt32(words[4]);
                    var channelCountBytes = Convert.FromBase64String(words[5]);
                    
                    // NOTE - I sign-flipped this to show up in the DTSA format
                    var zeroPeakEnergyOffset = -zeroPeakChannelOffset * energyPerChannel;
                    var lifeTime = ConvertStringToNullableDouble(words[6]);
                    var mnFwhm = ConvertStringToNullableDouble(words[17]);

                    // Iterate the SEM models that fit this detector angle, keeping only those present in the database.
                    var semModels = Rendario.Applications.SelveLix.BasicTypes.Hardware.EdsGeometry.GetSemForEdsDetectorAngle(edsDetectorAngle).ToList();
                    // Sorting happens inside the filter, so the spectra for one record are added
                    // in a fixed SEM order.
                    semModels = FilterSemModelsToValidList(semModels, validSemModels).ToList();
                    foreach (var semModel in semModels)
                    {
                        // First, make sure this reference is not already imported
                        if (DoesMineralSpectrumAlreadyExistAtConfig(c, mineralName , semModel, xrayDetector, beamVoltage))
                            continue;
                        
                        var refSpecGuid = SQLiteHelper.GetNewGuid();
                        bool spectrumAdded;
                        using (var importRefSpecCmd = c.CreateCommand())
                        {
                            // The GUID is put straight into the SQL text, while every value taken
                            // from the record goes in as a parameter. The SELECT adds one row for
                            // each Dana "Mineral Variety" category whose name matches once
                            // trailing spaces are trimmed. It adds no row when nothing matches,
                            // and it adds several rows when several categories match.
                            importRefSpecCmd.CommandText = $@"INSERT INTO MineralReferenceSpectra 
(Id, SystemConfig_SEMModel, SystemConfig_XRayDetectorModel, SystemConfig_BeamVoltageKeV, EnergyPerChannelKeV, ZeroPeakChannelOffset, ChannelCounts, RealTime, LiveTime, ZeroPeakEnergyOffsetKeV, Mineral_id, MnFWHMKv) 
    SELECT {refSpecGuid}, @SEMModel, @XRayDetector, @BeamVoltageKeV, @EnergyPerChannelKeV, @ZeroPeakChannelOffset, @ChannelCounts, @RealTime, NULL, @ZeroPeakEnergyOffsetKeV, m.id, @MnFWHMKv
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
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@SEMModel", DbType.String) { Value = semModel });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@XRayDetector", DbType.String) { Value = xrayDetector });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@BeamVoltageKeV", DbType.Decimal) { Value = beamVoltage });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@EnergyPerChannelKeV", DbType.Decimal) { Value = energyPerChannel });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@ZeroPeakChannelOffset", DbType.Int32) { Value = zeroPeakChannelOffset });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@ChannelCounts", DbType.Binary) { Value = channelCountBytes });
                            // The record's live-time field goes into RealTime, and LiveTime is
                            // always left NULL.
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Decimal) { Value = lifeTime});
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@ZeroPeakEnergyOffsetKeV", DbType.Decimal) { Value = zeroPeakEnergyOffset });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@MnFWHMKv", DbType.Decimal) { Value = mnFwhm });
                            importRefSpecCmd.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = words[12] });
                            importRefSpecCmd.ExecuteNonQuery();

                            // Make sure the reference spectrum got added before adding/checking props
                            importRefSpecCmd.CommandText = $"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {refSpecGuid}";
                            spectrumAdded = (long)importRefSpecCmd.ExecuteScalar() == 1;
                        }

                        // This might also fail due to a missing endmember name
                        if (spectrumAdded)
                        {
                            // Properties are added only for a spectrum that was inserted, so no
                            // property points at a missing spectrum. Each new spectrum always
                            // starts out uncertified.
                            InsertSpectrumProperty(c, refSpecGuid, false, DbType.Boolean, "Certification");
                            InsertSpectrumProperty(c, refSpecGuid, words[13], DbType.String, "Acquisition date");
                            InsertSpectrumProperty(c, refSpecGuid,
                                ConvertStringToNullableDouble(words[14]), DbType.Decimal, "Beam current");
                            InsertSpectrumProperty(c, refSpecGuid,
                                ConvertStringToNullableDouble(words[15]), DbType.Decimal, "Dead time");
                            InsertSpectrumProperty(c, refSpecGuid,
                                ConvertStringToNullableDouble(words[16]), DbType.Decimal, "Detector angle");
                            InsertSpectrumProperty(c, refSpecGuid, mnFwhm, DbType.Decimal, "Mn FWHM");
                            InsertSpectrumProperty(c, refSpecGuid, words[18], DbType.String, "Title");
                            InsertSpectrumProperty(c, refSpecGuid,
                                ConvertStringToNullableDouble(words[19]), DbType.Decimal, "Total counts");
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Filters the list of provided SEMS to match the list contained in this database.
        /// This prevents the import from trying to import spectra for an SEM that is not present.
        /// </summary>
        /// <param name="semModels">The raw list of SEM models</param>
        /// <param name="validSemModels">The set of valid SEM models, gathered from the database.</param>
        /// <returns>A sorted list of valid SEM models, compared case-insensitively against the valid set.</returns>
        private static IEnumerable<string> FilterSemModelsToValidList(IEnumerable<string> semModels, HashSet<string> validSemModels)
        {
            var sortedSems = semModels.OrderBy(s => s);
            foreach (var sem in sortedSems)
            {
                // The valid set holds lower-cased names, so each candidate is lower-cased too.
                // This makes the match case-insensitive, while the name is still yielded in its
                // original casing.
                if (validSemModels.Contains(sem.ToLower()))
                    yield return sem;
            }
        }

        /// <summary>
        /// Gets a string set of all the different unique SEM models fitted into the provided database.
        /// </summary>
        /// <param name="c">The database connection to use.</param>
        /// <returns>A lower-cased string set of SEM models in this database.</returns>
        private HashSet<string> GetValidSemModels(IDbConnection c)
        {
            var retVal = new HashSet<string>();
            using (var check = c.CreateCommand())
            {
                // Valid SEM models are read from the element reference spectra, not the mineral
                // ones. A model with no element spectra is therefore never imported.
                check.CommandText = "select distinct(SystemConfig_SEMModel) from elementreferencespectra";
                using (var dr = check.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var val = dr.GetString(0);
                        // Lower-cased so that names differing only in case fold into a single
                        // entry.
                        retVal.Add(val.ToLower());
                    }
                }
            }
            return retVal;
        }

        private static double? ConvertStringToNullableDouble(string value)
        {
            // Both null and empty text become null, so a blank field stores NULL and is not turned
            // into zero. Text that isn't a number throws a FormatException, which stops the whole
            // migration.
            return string.IsNullOrEmpty(value) ? (double?) null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static void InsertSpectrumProperty(IDbConnection connection, string spectrumGuidString, 
            object value, DbType valueType, string descriptorName)
        {
            string propName;
            // The DbType picks which typed value column of SpectrumProperty gets filled; the other
            // value columns stay empty.
            switch (valueType)
            {
                case DbType.Decimal:
                    propName = "ValueDouble";
                    break;
                case DbType.Boolean:
                    propName = "ValueBoolean";
                    break;
                case DbType.String:
                    propName = "ValueText";
                    break;
                default:
                    // Only Decimal, Boolean and String have a matching column, so any other type
                    // is rejected before the SQL is built.
                    throw new Exception($"Spectrum Property does not support type {valueType}");
            }
            
            using (var cmd = connection.CreateCommand())
            {
                // A descriptor name found in no row of propertydescriptor adds nothing and raises
                // no error. A name found in several rows adds one property for each.
                cmd.CommandText = $@"INSERT INTO SpectrumProperty (Id, {propName}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";
                // A null value from a blank field is passed as is, so the chosen value column may
                // end up NULL.
                cmd.Parameters.Add(new SQLiteParameter("@c1", valueType) { Value = value });
                cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = descriptorName });
                cmd.ExecuteNonQuery();
            }
        }
        
        /// <inheritdoc />
        public override void Down()
        {
            // This data import cannot be reverted.
            throw new NotSupportedException("This migration cannot be reverted.");
        }
    }
}
