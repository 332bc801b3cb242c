/*
 * Migrates project data stored with no version or with a version below 3.32 by renaming the EDS
 * data folders of every tile layer owned by this plugin. Any failure is wrapped in a
 * MapsPhenomException with a translated message. For folder-move errors, that message names the
 * source and destination paths and tells a sharing violation apart from other move errors.
 */
using System;
using System.Linq;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.Phenom.Manager
{
	public class PhenomProjectUpdater : IPhenomProjectUpdater
	{
		#region members

		private readonly ILayersManagerService layersManagerService;
		private readonly IMixedLoggingService loggingService;
		private readonly IPhenomEdsDataStorageService edsDataStorageService;
		private readonly ITranslationService translationService;

		#endregion

		#region constructor

		public PhenomProjectUpdater(
			IPhenomEdsDataStorageService edsDataStorageService,
			ITranslationService translationService,
			ILayersManagerService layersManagerService,
			IMixedLoggingService loggingService)
		{
			this.layersManagerService = layersManagerService;
			this.loggingService = loggingService;
			this.edsDataStorageService = edsDataStorageService;
			this.translationService = translationService;
		}

        #endregion

        #region public API

        public void UpdateProjectIfNeeded(IProject project, Version currentProjectVersion)
		{
			// For example, 3.31.5 upgrades, while 3.32 and any later version skip; a null version
			// also upgrades.
			if (currentProjectVersion == null ||
				currentProjectVersion < new Version(3, 32))
				UpgradeEdsDataFolders();
		}

		#endregion

		#region private helpers


		private void UpgradeEdsDataFolders()
		{
			loggingService.LogTrace(typeof(PhenomProjectUpdater),
				"Upgrading EDS data folders.");

			try
			{
				// Keeps only layers that are ITileLayer and carry this plugin's GUID, and
				// materializes them into a list before any folder is renamed.
				var tileLayers = layersManagerService.GetAllLayers().Where(l => l is ITileLayer tileLayer && tileLayer.PluginGuid == PluginGuidHolder.Guid).ToList();
				foreach (var tileLayer in tileLayers)
				{
					edsDataStorageService.UpgradeTileLayerEdsDataFolderNames(tileLayer as ITileLayer);
				}
			}
			catch (Exception e)
			{
				string message = translationService.Translate("Phenom.ProjectUpdate.ErrorMessage");

				// Only move exceptions get path details; any other exception falls through with
				// just the base message.
				if (e is PhenomEdsFoldersMoveException moveException)
				{
					// Error HRESULT ERROR_SHARING_VIOLATION.
					const int HRESULT_ACCESS = unchecked((int)0x80070020);

					// A sharing violation gets the access-denied text without the raw exception
					// message; any other move failure appends the move text and the exception's
					// own message.
					if (moveException.InnerException is System.IO.IOException ioException &&
						ioException.HResult == HRESULT_ACCESS)
					{
						message +=
							":\r\n\r\n" +
							string.Format(translationService.Translate("Phenom.ProjectUpdate.AccessDeniedErrorMessage"),
								moveException.SourcePath,
								moveException.DestinationPath);
					}
					else
					{
						message +=
							":\r\n\r\n" +
							string.Format(translationService.Translate("Phenom.ProjectUpdate.MoveErrorMessage"),
								moveException.SourcePath,
								moveException.DestinationPath) +
							"\r\n\r\n" +
							moveException.Message;
					}
				}
				// The original exception is kept as the inner exception.
				throw new MapsPhenomException(message, e);
			}

			// Reached only when every layer was upgraded without an exception.
			loggingService.LogTrace(typeof(PhenomProjectUpdater),
				"Upgrading EDS data folders done.");
		}

		#endregion
	}
}
