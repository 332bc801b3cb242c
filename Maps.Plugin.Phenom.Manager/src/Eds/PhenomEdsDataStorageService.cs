/*
 * Works out where a tile's EDS project data lives on disk and moves it between naming schemes.
 * Everything sits under an EDS folder in the tile layer's data folder, with one folder per tile
 * named from its 1-based row and column. Older data used folders named by x and y and project
 * files named by a pattern; these methods still read, rename and upgrade that form. File-system
 * calls go through the injected wrappers, apart from one direct Path.Combine.
 */
using Maps.Common.Services;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using SystemInterface.IO;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Maps.Plugin.Phenom.Manager.Eds
{
	public class PhenomEdsDataStorageService : IPhenomEdsDataStorageService
	{
		private const string edsProjectFileName = "data.elid";
		private const string edsDataFolderName = "EDS";
		/// <summary>
		/// Older per-tile project files followed this pattern; current ones are named data.elid.
		/// </summary>
		private const string legacyEdsProjectFileNamePattern = "*_x*_y*.elid";

		private readonly IConfigurationProvider configurationProvider;

		private readonly IPath pathWrap;
		private readonly IFile fileWrap;
		private readonly IDirectory directoryWrap;
		private readonly IMixedLoggingService loggingService;

		/// <summary>
		/// The match is anchored at the end of the path, so "…/x12_y7" yields column 12 and row 7
		/// while "…/x12_y7_old" does not match.
		/// </summary>
		private readonly Regex legacyEdsFolderNameRegex = new Regex(@"x(\d+)_y(\d+)$", RegexOptions.IgnoreCase);

		public PhenomEdsDataStorageService(
			IConfigurationProvider configurationProvider,
			IPath pathWrap,
			IFile fileWrap,
			IDirectory directoryWrap,
			IMixedLoggingService loggingService)
		{
			this.configurationProvider = configurationProvider;
			this.pathWrap = pathWrap;
			this.fileWrap = fileWrap;
			this.directoryWrap = directoryWrap;
			this.loggingService = loggingService;
		}

		public string GetTileEdsProjectDataFilePath(ITile tile, ITileLayer tileLayer)
		{
			string tileEdsTileFolderPath = GetTileEdsDataFolderPath(tile, tileLayer);
			if (tileEdsTileFolderPath == null) { return null; }

			// A legacy-named file in the folder wins over data.elid. Null comes back only when the
			// layer has no data folder.
			return GetLegacyEdsProjectDataFile(tileEdsTileFolderPath) ?? pathWrap.Combine(tileEdsTileFolderPath, edsProjectFileName);
		}

		public void MoveEdsProjectData(string oldEdsDataFolder, int newColumn, int newRow, ITileLayer tileLayer)
		{
			if (directoryWrap.Exists(oldEdsDataFolder) == false) { return; }

			// the file name was changed from a fixed pattern to `data.elid`
			// This code will be able to handle either (just in case)

			string legacyEldDataFile = GetLegacyEdsProjectDataFile(oldEdsDataFolder);
			// The legacy file is renamed to data.elid before the folder moves, so afterwards the
			// data is found under the current name.
			if (legacyEldDataFile != null)
			{ 
				fileWrap.Move(legacyEldDataFile, pathWrap.Combine(oldEdsDataFolder, edsProjectFileName));
			}

			string newEdsDataFolderPath = GetEdsTileFolderPath(newColumn, newRow, tileLayer);
			directoryWrap.Move(oldEdsDataFolder, newEdsDataFolderPath);
		}

		public string GetTileEdsDataFolderPath(ITile tile, ITileLayer tileLayer)
		{
			return GetEdsTileFolderPath(tile.Column, tile.Row, tileLayer);
		}

		public string GetTileLayerEdsDataFolderPath(ITileLayer tileLayer)
		{
			string tileLayerDataFolder = configurationProvider.GetTileLayerDataFolder(tileLayer);
			if (tileLayerDataFolder == null) { return null; }

			return pathWrap.Combine(tileLayerDataFolder, edsDataFolderName);
		}

		public void UpgradeTileLayerEdsDataFolderNames(ITileLayer tileLayer)
		{
			string tileLayerEdsDataFolderPath = GetTileLayerEdsDataFolderPath(tileLayer);
			if (directoryWrap.Exists(tileLayerEdsDataFolderPath))
			{
				loggingService.LogTrace(typeof(PhenomEdsDataStorageService), $"Moving EDS data dirs in '{tileLayerEdsDataFolderPath}'.");
				var report = new StringBuilder();

				try
				{
					// The search pattern is looser than the regex, and folders that the regex
					// rejects are left in place. Legacy x and y values pass through
					// GetEdsTileFolderPath unchanged, so "x12_y7" becomes "Tile_008_013".
					foreach (string tileEdsDataFolder in directoryWrap.GetDirectories(tileLayerEdsDataFolderPath, "x*_y*", SearchOption.TopDirectoryOnly))
					{
						(int? column, int? row) = GetTileCoordinatesFromLegacyEdsDataFolderName(tileEdsDataFolder);

						if (column.HasValue && row.HasValue)
						{
							string newEdsTileFolderPath = GetEdsTileFolderPath(column.Value, row.Value, tileLayer);
							try
							{
								directoryWrap.Move(tileEdsDataFolder, Path.Combine(tileLayerEdsDataFolderPath, newEdsTileFolderPath));
							}
							catch (Exception ex)
							{
								// The first failed move stops the upgrade. Folders already moved
								// stay moved, and the finally block still logs them.
								throw new PhenomEdsFoldersMoveException(ex.Message, tileEdsDataFolder, newEdsTileFolderPath, ex);
							}

							report.AppendLine($"'{tileEdsDataFolder}' -> '{newEdsTileFolderPath}'");
						}
					}
				}
				finally
				{
					loggingService.LogTrace(typeof(PhenomEdsDataStorageService), $"Moved EDS data dirs: \r\n{report.ToString()}");
				}
			}
		}

		private string GetEdsTileFolderPath(int column, int row, ITileLayer tileLayer)
		{
			string tileLayerEdsDataFolderPath = GetTileLayerEdsDataFolderPath(tileLayer);
			if (tileLayerEdsDataFolderPath == null) { return null; }

			// Inputs are 0-based, but the name is 1-based, zero-padded to three digits, with the
			// row first: column 0, row 4 gives "Tile_005_001".
			return pathWrap.Combine(tileLayerEdsDataFolderPath, $"Tile_{(row + 1):D3}_{(column + 1):D3}");
		}

		private string GetLegacyEdsProjectDataFile(string edsDataFolder)
		{
			// Returns null for a missing folder; otherwise it returns the first legacy file found,
			// or null if there is none.
			if (directoryWrap.Exists(edsDataFolder) == false)
			{
				return null;
			}

			return directoryWrap.GetFiles(edsDataFolder, legacyEdsProjectFileNamePattern)
				.FirstOrDefault();
		}

		private (int? column, int? row) GetTileCoordinatesFromLegacyEdsDataFolderName(string input)
		{
			var match = legacyEdsFolderNameRegex.Match(input);
			if (match.Success)
			{
				int column = int.Parse(match.Groups[1].Value);
				int row = int.Parse(match.Groups[2].Value);
				return (column, row);
			}

			return (null, null);
		}
	}
}
