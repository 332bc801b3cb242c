/*
 * Backs a tile context menu entry that opens the mineralogy data folder of the currently selected
 * tile layer. The folder path comes from the location service, keyed by the layer's Guid. It is
 * used only when the current layer is a tile layer and the directory exists. Selection events
 * announce MineralogyFolderAvailable again, so the menu's bindings can re-read it.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using SystemInterface.IO;
using System.Diagnostics;
using System;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Controls.ContextMenus
{
	public class TileContextMenuViewModel : ViewModelBase
	{
		public bool MineralogyFolderAvailable => directoryWrapper.Exists(GetMineralogyTileSetDataFolder());
		public IMapsCommand OpenMineralogyTileSetDataFolderCommand { get; }

		private readonly ISelectionService selectionService;
		private readonly IDirectory directoryWrapper;
		private readonly IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;

		public TileContextMenuViewModel(
			ISelectionService selectionService,
			IDirectory directoryWrapper,
			IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService)
		{
			this.selectionService = selectionService;
			this.directoryWrapper = directoryWrapper;
			this.mineralogyTileSetDataLocationService = mineralogyTileSetDataLocationService;

			OpenMineralogyTileSetDataFolderCommand = new MapsCommand(_ => OpenMineralogyTileSetDataFolder(), nameof(OpenMineralogyTileSetDataFolderCommand));
			// Changes to either the layer or the tiles can change the resolved folder, so each one
			// raises the availability notification; OnDispose removes these handlers.
			selectionService.CurrentLayerChanged += SelectionChanged;
			selectionService.CurrentTilesChanged += SelectionChanged;
		}

		protected override void OnDispose(bool disposing)
		{
			if (disposing)
			{
				selectionService.CurrentLayerChanged -= SelectionChanged;
				selectionService.CurrentTilesChanged -= SelectionChanged;
			}

			base.OnDispose(disposing);
		}

		private void SelectionChanged(object sender, EventArgs eventArgs)
		{
			OnPropertyChanged(nameof(MineralogyFolderAvailable));
		}

		private string GetMineralogyTileSetDataFolder()
		{
			if (selectionService.CurrentLayer == null)
			{
				return null;
			}

			// A layer that is not a tile layer has no tile Guid to look up, so it yields null just
			// like an empty selection.
			if (selectionService.CurrentLayer is not ITileLayer tileLayer)
			{
				return null;
			}

			string dir = mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(tileLayer.Guid);

			if (!directoryWrapper.Exists(dir))
			{
				return null;
			}

			return dir;
		}

		private void OpenMineralogyTileSetDataFolder()
		{
			if (!MineralogyFolderAvailable)
			{
				return;
			}

			var dir = GetMineralogyTileSetDataFolder();
			// UseShellExecute with the open verb hands the folder path to the shell, which opens
			// it in the default file browser instead of running it.
			var psi = new ProcessStartInfo
			{
				FileName = dir,
				UseShellExecute = true,
				Verb = "open"
			};
			Process.Start(psi);
		}
	}
}
