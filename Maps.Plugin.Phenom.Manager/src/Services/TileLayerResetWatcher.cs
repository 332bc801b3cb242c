/*
 * Deletes a tile layer's EDS data folder, with its contents, whenever the layers manager reports
 * that the layer was reset. The constructor subscribes for the watcher's lifetime. Layers that the
 * Phenom tile layer manager cannot serve are ignored.
 */
using Maps.Plugin.Phenom.Manager.Eds;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager.Services
{
	// Summary: class which detects if a tile layer is reset, and if this is the case removes the previously associated EDS data
	public class TileLayerResetWatcher
	{
		private readonly IPhenomTileLayerManager phenomTileLayerManager;
		private readonly IPhenomEdsDataStorageService phenomEdsDataStorageService;
		private readonly IDirectory directoryWrap;

		public TileLayerResetWatcher(ILayersManagerService layersManagerService, 
			IPhenomTileLayerManager phenomTileLayerManager,
			IPhenomEdsDataStorageService phenomEdsDataStorageService,
			IDirectory directoryWrap)
		{
			this.phenomTileLayerManager = phenomTileLayerManager;
			this.phenomEdsDataStorageService = phenomEdsDataStorageService;
			this.directoryWrap = directoryWrap;

			layersManagerService.TileLayerReset += LayersManagerService_TileLayerReset;
		}

		private void LayersManagerService_TileLayerReset(object sender, TileLayerEventArgs e)
		{
			// Layers from other sources keep their folders untouched.
			if (!phenomTileLayerManager.CanServe(e.TileLayer))
			{
				return;
			}

			var tileLayer = e.TileLayer;

			var tileLayerEdsDataFolderPath = phenomEdsDataStorageService.GetTileLayerEdsDataFolderPath(tileLayer);

			// The existence check avoids deleting a folder that is not there, and the recursive
			// flag removes files and subfolders too.
			if (directoryWrap.Exists(tileLayerEdsDataFolderPath))
			{
				directoryWrap.Delete(tileLayerEdsDataFolderPath, true);
			}
		}
	}
}
