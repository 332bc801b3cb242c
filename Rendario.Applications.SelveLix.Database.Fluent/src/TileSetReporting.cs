/*
 * Adds reporting columns to TileSets and, when the database holds exactly one tile set, fills them
 * from sources around the database file. The start time is the last write time of a BSE tile found
 * in a sibling folder. The elapsed time is estimated from acquisition metadata already stored in
 * TileSets. The description is the friendly name of the matching EDS layer in a MapsProject.xml,
 * found by walking up the directory tree. All reads and the final update share the connection and
 * transaction handed to Execute.WithConnection, and the update runs only after all three values
 * are gathered.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using FluentMigrator;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using NLog;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	[Migration(201907241109)]
	public class TileSetReporting : MeltetraMigration
	{
		#region Constants
		
		/// <summary>
		/// Returned, in seconds, whenever any metadata value read by
		/// EstimateMeasurementTimeInSeconds is null.
		/// </summary>
		private const double DefaultAcquisitionTimeForOldMeasurements = 300;

		private const string TileSetsTable = "TileSets";
		/// <summary>
		/// Each constant is a nameof string, so the column name equals the constant's own
		/// identifier.
		/// </summary>
		private const string Survey = nameof(Survey);
		private const string Sample = nameof(Sample);
		private const string SizeFraction = nameof(SizeFraction);
		private const string Description = nameof(Description);
		private const string MeasurementStartTime = nameof(MeasurementStartTime);
		private const string ElapsedAcquisitionTime = nameof(ElapsedAcquisitionTime);
		private const string AdditionalTags = nameof(AdditionalTags);
		private const string Replicate = nameof(Replicate);

		#endregion

		#region Public methods

		/// <summary>
		/// The columns are added before the WithConnection step so that its UPDATE can set them.
		/// Until then, existing rows hold DateTime.MinValue as start time and 0.0 as elapsed time.
		/// </summary>
		public override void Up()
		{
			// add new columns to the tileset table.
			Alter.Table(TileSetsTable)
				.AddColumn(Survey).AsString().Nullable()
				.AddColumn(Sample).AsString().Nullable()
				.AddColumn(SizeFraction).AsString().Nullable()
				.AddColumn(Description).AsString().Nullable()
				.AddColumn(MeasurementStartTime).AsDateTime().Nullable().SetExistingRowsTo(DateTime.MinValue)
				.AddColumn(ElapsedAcquisitionTime).AsDouble().WithDefaultValue(0.0)
				.AddColumn(AdditionalTags).AsString().Nullable()
				.AddColumn(Replicate).AsString().Nullable();

			Execute.WithConnection((c, t) =>
			{
				// With zero rows or with more than one, the new columns keep their default values.
				if (!DoesDatabaseContainOneTileSet(c, t)) return;

				DateTime measurementStartTime = GetMeasurementTimeFromBsePyramid(c, t);    // Get the measurement start time from the BsePyramid subdirectory.
				double   ealpsedAquisitionTime = EstimateMeasurementTimeInSeconds(c, t);   // Estimate the elapsed acquisition time from the metadata.
				string   description = GetDescription(c, t);                               // Use the filename or the contents of the MapsProject.xml file as the description.

				UpdateTileSet(c, t, measurementStartTime, ealpsedAquisitionTime, description);
			});
		}

		/// <summary>
		/// The UPDATE has no WHERE clause, so it writes every row; it is reached only after the
		/// count check found exactly one. Survey, Sample and Description all receive the same
		/// description string, while SizeFraction, AdditionalTags and Replicate are left untouched.
		/// </summary>
		private void UpdateTileSet(IDbConnection c, IDbTransaction t, DateTime measurementStartTime, double elapsedAcquisitionTimeInSeconds, string description)
		{
			using (IDbCommand command = c.CreateCommand())
			{
				command.Transaction = t;
				command.CommandText = "UPDATE TileSets Set " +
				                      "Survey=@SurveyText, " +
				                      "Sample=@SampleText, " +
				                      "Description=@DescriptionText, " +
				                      "MeasurementStartTime=@MeasurementStartTime, " +
				                      "ElapsedAcquisitionTime=@ElapsedAcquisitionTime";
				// SQLite parameters are matched by name, so the order in which they are added need
				// not follow their order in the SQL text.
				command.Parameters.Add(new SQLiteParameter("@SurveyText", DbType.String)
				{
					Value = description
				});
				command.Parameters.Add(new SQLiteParameter("@SampleText", DbType.String)
				{
					Value = description
				});
				command.Parameters.Add(new SQLiteParameter("@DescriptionText", DbType.String)
				{
					Value = description
				});
				command.Parameters.Add(new SQLiteParameter("@ElapsedAcquisitionTime", DbType.Double)
				{
					Value = elapsedAcquisitionTimeInSeconds
				});
				command.Parameters.Add(new SQLiteParameter("@MeasurementStartTime", DbType.DateTime)
				{
					Value = measurementStartTime
				});

				command.ExecuteNonQuery();
			}
		}

		// There should only be one tileset in the table.  If there is more than one, don't bother trying to insert data.
		private bool DoesDatabaseContainOneTileSet(IDbConnection c, IDbTransaction t)
		{
			IDbCommand command = c.CreateCommand();
			command.Transaction = t;
			command.CommandText = "Select count(*) from TileSets";
			// System.Data.SQLite returns count(*) as a 64-bit integer, which is why the result is
			// cast to long before the comparison.
			return (long)command.ExecuteScalar() == 1;
		}

		// Get the measurement time from the latest write time in the bse pyramid.
		private DateTime GetMeasurementTimeFromBsePyramid(IDbConnection c, IDbTransaction t)
		{
			string dbFilename = c.GetMineralDatabaseFilenameFromDbConnection();
			string bseDirectory = Path.GetDirectoryName(dbFilename);

			string bseFolder;
			try
			{
				// The search starts in the folder holding the database file. The first
				// subdirectory whose path contains "BseImage" is used, in whatever order the file
				// system enumerates them.
				bseFolder = Directory.EnumerateDirectories(bseDirectory)
					.Where(fn => fn.Contains("BseImage"))
					.FirstOrDefault();
			}
			catch (ArgumentException)
			{
				// A null or unusable directory path makes EnumerateDirectories throw
				// ArgumentException (ArgumentNullException derives from it), and the start time
				// then falls back to DateTime.MinValue.
				return DateTime.MinValue;
			}
			
			if (bseFolder == null) return DateTime.MinValue;
			
			// tile_0.tif is searched for in all nested folders, and its local last write time is
			// taken as the measurement start. A missing BseImage folder or a missing tile gives
			// DateTime.MinValue, the same value the column already holds.
			string firstTile = Directory.GetFiles(bseFolder, "tile_0.tif", SearchOption.AllDirectories).FirstOrDefault();
			if (firstTile == null) return DateTime.MinValue;

			DateTime measurementTime = File.GetLastWriteTime(firstTile);
			return measurementTime;
		}

		/// <summary>
		/// Reads the acquisition metadata from TileSets; if several rows were read, the last one
		/// would win, but the caller proceeds only with one row. Dwell times and the scan area are
		/// then turned into a duration in seconds.
		/// </summary>
		private double EstimateMeasurementTimeInSeconds(IDbConnection c, IDbTransaction t)
		{
			int? pixelsXrayed = null;
			double? pixelSizeMicrons = null;
			double? edsPixelSpacingMicrons = null;
			double? totalHorizontalMicrons = null;
			double? totalVerticalMicrons = null;
			double? bseDwellTimeMicroseconds = null;
			double? edsDwellTimeMilliseconds = null;

			const string query = "SELECT " +
			                     "PixelSizeMicrons, " +
			                     "EdsPixelSpacingMicrons, " +
			                     "TotalHorizontalMicrons, " +
			                     "TotalVerticalMicrons, " +
			                     "BseDwellTimeMicroseconds, " +
			                     "EdsDwellTimeMilliseconds, " +
			                     "PixelsXrayed " +
			                     "from TileSets";

			using (IDbCommand command = c.CreateCommand())
			{
				command.Transaction = t;
				command.CommandText = query;
				using (IDataReader reader = command.ExecuteReader())
					while (reader.Read())
					{
						pixelSizeMicrons = reader.GetNullableDouble(0);
						edsPixelSpacingMicrons = reader.GetNullableDouble(1);
						totalHorizontalMicrons = reader.GetNullableDouble(2);
						totalVerticalMicrons = reader.GetNullableDouble(3);
						bseDwellTimeMicroseconds = reader.GetNullableDouble(4);
						edsDwellTimeMilliseconds = reader.GetNullableDouble(5);
						pixelsXrayed = reader.GetNullableInt32(6);
					}
			}

			// If any value is missing, the time can't be derived, so the fixed default is returned
			// instead of a partial estimate.
			if (!pixelSizeMicrons.HasValue ||
			    !edsPixelSpacingMicrons.HasValue ||
			    !totalHorizontalMicrons.HasValue ||
			    !totalVerticalMicrons.HasValue ||
			    !bseDwellTimeMicroseconds.HasValue ||
			    !edsDwellTimeMilliseconds.HasValue ||
			    !pixelsXrayed.HasValue)
			{
				return DefaultAcquisitionTimeForOldMeasurements;
			}

			double bseDwellTimeInSeconds = bseDwellTimeMicroseconds.Value / 1e6;       // Convert to seconds.
			double edsDwellTimeInSeconds = edsDwellTimeMilliseconds.Value / 1000.0;    // Convert to seconds.

			// The BSE pixel count is the scan area divided by the square of the pixel size,
			// rounded. For example, 1000 × 1000 µm at 1 µm gives 1,000,000.
			double numXrayedPixels = Math.Round(totalHorizontalMicrons.Value / pixelSizeMicrons.Value * totalVerticalMicrons.Value / pixelSizeMicrons.Value);
			// A negative PixelsXrayed is replaced by a count derived from the EDS spacing. For
			// example, 1000 × 1000 µm at 10 µm spacing gives 10,000.
			if (pixelsXrayed.Value < 0)
			{
				pixelsXrayed = (int) Math.Round(totalHorizontalMicrons.Value / edsPixelSpacingMicrons.Value * totalVerticalMicrons.Value / edsPixelSpacingMicrons.Value);
			}

			double bseCountingTime = bseDwellTimeInSeconds * numXrayedPixels;

			// EDS time counts each X-rayed pixel twice. Continuing the example, a 5 ms EDS dwell
			// gives 0.005 × 10,000 × 2 = 100 s, and a 10 µs BSE dwell gives 1,000,000 × 0.00001 =
			// 10 s, for a total of 110 s.
			double measurementTime = edsDwellTimeInSeconds * pixelsXrayed.Value * 2.0 + bseCountingTime;

			return measurementTime;
		}

		/// <summary>
		/// Tries the MapsProject.xml lookup first, then the export-file lookup, and otherwise
		/// returns "Unknown". When a project file is found, the result is the layer's friendly
		/// name, which is null if no EDS layer carries the tile set's Guid.
		/// </summary>
		private string GetDescription(IDbConnection c, IDbTransaction t)
		{
			string dbFilename = c.GetMineralDatabaseFilenameFromDbConnection();
			if (FindMapsProjectFromDatabaseFilename(dbFilename, out var mapsProjectFile))
			{
				Guid tilesetId = GetTilesetGuid(c, t);
				return GetDescriptionFromMapsXmlFile(tilesetId, mapsProjectFile);
			}

			if (FindQemscanExportFile(dbFilename, out var qemscanFilename))
				return qemscanFilename;

			return "Unknown";
		}

		private Guid GetTilesetGuid(IDbConnection c, IDbTransaction t)
		{
			const string query = "SELECT Id from TileSets";
			using (IDbCommand command = c.CreateCommand())
			{
				command.Transaction = t;
				command.CommandText = query;
				using (IDataReader reader = command.ExecuteReader())
					while (reader.Read())
					{
						// Returns the Id of the first row read, or Guid.Empty if the table has no
						// rows.
						return reader.GetGuid(0);
					}
			}
			return Guid.Empty;
		}

		private string GetDescriptionFromMapsXmlFile(Guid tilesetId, string mapsProjectFile)
		{
			MapsProjectInfo mapsProjectInfo = MapsProjectInfo.Create(mapsProjectFile);
			// The EDS layer whose Guid equals the tile set Id supplies the name; if no layer
			// matches, FirstOrDefault yields null, and so does this method.
			TileLayer edsLayer = mapsProjectInfo.GetEdsLayers()
				.ToList()
				.FirstOrDefault(layer => layer.Guid == tilesetId);
			return edsLayer?.FriendlyName;
		}

		private bool FindQemscanExportFile(string databaseFilename, out string qemscanFile)
		{
			qemscanFile = "Unknown";
			return false;
		}

		/// <summary>
		/// Expects the layout root/PluginData/tileSetDir/folder/database, where tileSetDir is the
		/// fixed directory name above, and MapsProject.xml must exist in root. On any mismatch the
		/// method returns false and leaves the out value as "Unknown".
		/// </summary>
		private bool FindMapsProjectFromDatabaseFilename(string databaseFilename, out string mapsProject)
		{
			mapsProject = "Unknown";

			const string pluginDataDir = "PluginData";
			const string tileSetDir = "726782a4-563b-40ed-9c4c-0365b69fdfbc";
			const string  mapsFile = "MapsProject.xml";

			FileInfo info = new FileInfo(databaseFilename);
			if (!info.Directory.Parent.Exists) return false;
			if (info.Directory.Parent.Name != tileSetDir) return false;
			
			if (!info.Directory.Parent.Parent.Exists) return false;

			/*  This is the uncertain part. I don't really know all the possible cases of directory names,
			    so if the guid path of directory doesn't follow, then this just won't find the Maps Project File. */
			if (info.Directory.Parent.Parent.Name != pluginDataDir) return false;   

			// Three levels above the database's folder is the directory that holds PluginData,
			// which is where MapsProject.xml is expected.
			var parentDir = info.Directory.Parent.Parent.Parent;
			string fn = Path.Combine(parentDir.FullName, mapsFile);
			if (!File.Exists(fn)) return false;

			mapsProject = fn;
			return true;
		}
		
		#endregion

		// presumably we won't need to revert this change.
		public override void Down()
		{
			throw new System.NotImplementedException();
		}
	}
}
