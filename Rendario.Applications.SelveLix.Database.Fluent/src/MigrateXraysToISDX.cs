/*
 * Moves measured X-ray spectra out of the MeasuredSpectra table into a separate ISDX file written
 * through XrayIO, and links each measured point to its spectrum by index. Up adds RealTime,
 * LiveTime and RawSpectrumId to MeasuredPoints, runs MigrateToISDX on the live connection, then
 * drops MeasuredSpectra. This order means the columns exist before they are updated and the old
 * table still exists while it is read. MigrateToISDX writes file metadata from the first row,
 * appends spectra in reader order and stores each spectrum's file position on its point; a
 * disk-full IOException deletes the partial file before the error propagates.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Linq;
using Welteren.Utils.Common.Databases.Migrations;
using Welteren.Utils.Common.Databases;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using QemScan.SampleMeasurement;
using NLog;
using System.IO;
using Welteren.Utils.Common.ArrayHelpers;
using Welteren.Utils.Common.Collections;
using static Welteren.Utils.Common.GZip;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201804181300)]
    public class MigrateXraysToISDX: MeltetraMigration
    {
        /// <summary>
        /// HResult values compared against a caught IOException to recognise that the disk ran out
        /// of space.
        /// </summary>
        private const int HR_ERROR_HANDLE_DISK_FULL = -2147024857;
        private const int HR_ERROR_DISK_FULL = -2147024784;

        public override void Up()
        {
            // Existing rows start at 0 in all three columns; points that never get a spectrum
            // appended keep these values.
            Alter.Table("MeasuredPoints")
                .AddColumn("RealTime").AsDouble().SetExistingRowsTo(0f)
                .AddColumn("LiveTime").AsDouble().SetExistingRowsTo(0f)
                .AddColumn("RawSpectrumId").AsInt32().SetExistingRowsTo(0);
                Execute.WithConnection(MigrateToISDX);
                Delete.Table("MeasuredSpectra");
        }

        /// <summary>
        /// Returns defaultValue when the named column is DBNull, and otherwise reads it as a double
        /// by ordinal; for example, a NULL CuCountRate yields 0.
        /// </summary>
        private double GetDBValue(IDataReader reader, string key, double defaultValue)
        {
            if (reader[key] == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                return reader.GetDouble(reader.GetOrdinal(key));
            }
        }

        /// <summary>
        /// Integer counterpart used for ZeroPeakChannelOffset; GetInt32 needs the stored value to
        /// fit an int.
        /// </summary>
        private int GetDBValue(IDataReader reader, string key, int defaultValue)
        {
            if (reader[key] == DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                return reader.GetInt32(reader.GetOrdinal(key));
            }
        }


        /// <summary>
        /// Streams every measured point joined with its spectrum, writes all spectra into the ISDX
        /// file named for this connection, and updates the point rows and TileSets. Points with no
        /// entry in MeasuredPointSpatialLookup are not read.
        /// </summary>
        private void MigrateToISDX(IDbConnection c, IDbTransaction t)
        {
            // Open a query to get all the pertinent output
            string commandText =
                $@"SELECT mp.Id,
                                                    mp.TileX,
                                                    mp.TileY,
                                                    mp.PositionX,       
                                                    mp.PositionY,       
                                                    mp.RepresentedRegionBounds_MinX,       
                                                    mp.RepresentedRegionBounds_MaxX,       
                                                    mp.RepresentedRegionBounds_MinY,       
                                                    mp.RepresentedRegionBounds_MaxY,    
                                                    ms.SystemConfig_SEMModel,
                                                    ms.SystemConfig_XRayDetectorModel,
                                                    ms.SystemConfig_BeamVoltageKeV,
                                                    ms.EnergyPerChannelKeV,
                                                    ms.ZeroPeakChannelOffset,
                                                    ms.CuCountRate,
                                                    ms.SigmaAbs,
                                                    ms.SigmaLin,
                                                    ms.ChannelCounts,
                                                    ms.RealTime,
                                                    ms.LiveTime
                                                    FROM MeasuredPoints mp
                                                    JOIN MeasuredPointSpatialLookup mpsl ON mpsl.measuredpoint_id = mp.id
                                                    JOIN MeasuredSpectra ms ON mpsl.measuredpoint_id = ms.id";
            XrayIO isdxDB = null;
            string isdxFilename = null;
            using (var command = c.CreateCommand())
            {                    
                command.Transaction = Transaction;
                command.CommandText = commandText;
                using (var reader = (DbDataReader)command.ExecuteReader())
                {
                    // With no rows the method returns before asking for a filename or creating a
                    // file, so a project with no measured spectra gets no ISDX file.
                    var skipchecksum = ! reader.HasRows;
                    if (skipchecksum)
                        return;
                    
                    isdxFilename = c.GetXrayFilenameForDbConnection();
                    try
                    {
                        using (isdxDB = new XrayIO())
                        { 

                            var first = reader.Read();
                            if (!first)
                            {
                                return;
                            }
                            // Get the metadata from the first row
                            var systemConfigSEMModel = (string) reader["SystemConfig_SEMModel"];
                            var systemConfigXRayDetectorModel = (string) reader["SystemConfig_XRayDetectorModel"];
                            var systemConfigBeamVoltageKeV = GetDBValue(reader, "SystemConfig_BeamVoltageKeV", 0d);
                            var energyPerChannelKeV = GetDBValue(reader, "EnergyPerChannelKeV", 0d);
                            var zeroPeakChannelOffset = GetDBValue(reader, "ZeroPeakChannelOffset", 0);
                            var cuCountRate = GetDBValue(reader, "CuCountRate", 0d);
                            var sigmaAbs = GetDBValue(reader, "SigmaAbs", 0d);
                            var sigmaLin = GetDBValue(reader, "SigmaLin", 0d);
                            // The file is opened only after the metadata values are read, and
                            // SetISDXMetadata then sets them on the open file.
                            isdxDB.OpenForWriting(isdxFilename);
                            SetISDXMetadata(isdxDB, systemConfigSEMModel, systemConfigXRayDetectorModel, systemConfigBeamVoltageKeV,
                                energyPerChannelKeV, zeroPeakChannelOffset, cuCountRate, sigmaAbs, sigmaLin);

                            while (first) // used to break out after writing all the data.
                            {
                                // Rows with no ChannelCounts are skipped: nothing is appended and
                                // the point keeps the defaults set in Up.
                                if ((reader["ChannelCounts"] != null) && (!Convert.IsDBNull(reader["ChannelCounts"])))
                                {
                                    var guid = (Guid) reader["Id"];
                                    var realTime = reader["RealTime"] != DBNull.Value ? reader.GetDouble(reader.GetOrdinal("RealTime")) : 0;
                                    var liveTime = reader["LiveTime"] != DBNull.Value ? reader.GetDouble(reader.GetOrdinal("LiveTime")) : 0;
                                    // ChannelCounts holds a GZip-compressed list of ints; it is
                                    // unzipped, turned into an array and widened to longs before
                                    // being appended.
                                    var spectrumLongArray = Unzip<IReadOnlyList<int>>((byte[]) reader["ChannelCounts"]).ToArrayIfNotAlready().AsLongArray();
                                    isdxDB.AppendSpectra(spectrumLongArray);

                                    // Before I can update MeasuredPoints, I need the index of the spectrum i just wrote.
                                    // I can do that by simply remembering that I wrote data sequentially!
                                    var spectrumIndex = isdxDB.SpectraCount;
                                    var commandText2 =
                                        @"UPDATE MeasuredPoints 
                                                SET RealTime=@RealTime, LiveTime=@LiveTime, RawSpectrumId=@RawSpectrumId 
                                                WHERE id=@id";
                                    using (var command2 = c.CreateCommand())
                                    {
                                        command2.Transaction = Transaction;
                                        command2.CommandText = commandText2;
                                        command2.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid){Value = guid});
                                        command2.Parameters.Add(new SQLiteParameter("@RealTime", DbType.Double){Value = realTime});
                                        command2.Parameters.Add(new SQLiteParameter("@LiveTime", DbType.Double){Value = liveTime});
                                        // SpectraCount already includes the spectrum just
                                        // appended, so subtracting one gives its zero-based index;
                                        // after the third append the count is 3 and RawSpectrumId
                                        // is 2.
                                        command2.Parameters.Add(new SQLiteParameter("@RawSpectrumId", DbType.Double){Value = spectrumIndex - 1});
                                        command2.ExecuteNonQuery();

                                    }
                                }

                                first = reader.Read();
                            }

                            // Every TileSets row gets the total number of appended spectra, which
                            // leaves out rows skipped for missing counts.
                            var xrayCount = isdxDB.SpectraCount;
                            var commandText3 =
                                $@"UPDATE TileSets SET PixelsXrayed=@XrayCount";
                            using (var command2 = c.CreateCommand())
                            {
                                command2.Transaction = t;
                                command2.CommandText = commandText3;
                                command2.Parameters.Add(new SQLiteParameter("@XrayCount", DbType.Int32){Value = (int) xrayCount});
                                command2.ExecuteNonQuery();
                            }


                        }//end using!
                        return;
                    }
                    catch (IOException e)
                    {
                        // The file is closed before any delete, so it is no longer held open.
                        if (isdxDB != null && isdxDB.IsOpen)
                        {
                            isdxDB.Close();
                        }

                        // Check to see if that failure had anything to do with no more disk space
                        if (e.HResult == HR_ERROR_DISK_FULL || e.HResult == HR_ERROR_HANDLE_DISK_FULL)
                        {
                            // Deleting the file leaves the project untouched so it's good for a retry after the user
                            // has cleaned up disk space
                            if (isdxFilename != null && File.Exists(isdxFilename))
                            {
                                File.Delete(isdxFilename);
                            }
                        }
                        // The exception is rethrown in every case, so the migration fails; only
                        // disk-full errors also remove the file.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the file header values and turns on BatchProcessingMode before spectra are
        /// appended. Mn FWHM is not read from the table; it is computed from SigmaAbs and SigmaLin
        /// through BrukerEdsEnergyResolution and narrowed to float.
        /// </summary>
        private static void SetISDXMetadata(XrayIO isdxDB, string systemConfigSEMModel, string systemConfigXRayDetectorModel,
            double systemConfigBeamVoltageKeV, double energyPerChannelKeV, int zeroPeakChannelOffset, double cuCountRate,
            double sigmaAbs, double sigmaLin)
        {
            isdxDB.BatchProcessingMode = true;
            isdxDB.SemType = systemConfigSEMModel;
            isdxDB.XrayDetectorModelID = systemConfigXRayDetectorModel;
            isdxDB.BeamVoltageKeV = systemConfigBeamVoltageKeV;
            isdxDB.ChannelEnergyKeV = energyPerChannelKeV;
            // ZeroPeakChannelOffset must lie between 0 and 65535 for this cast to keep its value.
            isdxDB.ZeroPeakChannelOffset = (ushort) zeroPeakChannelOffset;
            isdxDB.CopperCountRate = cuCountRate;
            var brukerEdsEnergyResolution = new BrukerEdsEnergyResolution
            {
                SigmaAbs = sigmaAbs,
                SigmaLin = sigmaLin
            };
            var mnFwhm = (float) brukerEdsEnergyResolution.MnFWHM.Value;
            isdxDB.MnFwHmKv = mnFwhm;
        }
    }
}
