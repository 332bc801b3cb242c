/*
 * Updates saved mineralogy tile data in the Nanomin database when a tile layer with acquired tiles
 * is resized with its Left or Up flag set. The saved data is shifted by how much the column and
 * row counts changed. Each resize is handled on a task from the task wrapper behind one lock, so
 * updates run one after another, and a waiting dialog is shown while the database is updated.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Plugins.Interfaces;
    using Plugins.Interfaces.Services;

    using Maps.Plugins.Interfaces.Services.DialogService;
    using Services.Interfaces;

    public class MineralogyTileSyncService
    {
        private readonly INanominDatabaseService nanominDatabaseService;
        private readonly IDialogService dialogService;
        private readonly ITaskWrapper taskWrapper;
        /// <summary>
        /// Shared by all resize tasks of this instance, so their database updates never overlap.
        /// </summary>
        private readonly object updateLock = new object();

        public MineralogyTileSyncService(INanominDatabaseService nanominDatabaseService, ILayersManagerService layersManagerService, IDialogService dialogService, ITaskWrapper taskWrapper)
        {
            this.nanominDatabaseService = nanominDatabaseService;
            this.dialogService = dialogService;
            this.taskWrapper = taskWrapper;
            layersManagerService.TileLayerResized += LayersManagerService_TileLayerResized;
        }

        private void LayersManagerService_TileLayerResized(object sender, TileLayerResizedEventArgs e)
        {
            // Runs on a worker task so that the database update does not block the event raiser.
            // The new size is read when the event is raised, and one update runs at a time.
            int columns = e.TileLayer?.Columns ?? 0, rows = e.TileLayer?.Rows ?? 0;
            taskWrapper.StartNew(() =>
            {
                lock (updateLock)
                {
                    UpdateDatabaseAsNeeded(e, columns, rows);
                }
            });
        }


        /// <summary>
        /// Returns without change when the layer is not an ITileLayer, has no acquired tiles, or
        /// has neither Left nor Up set. Only a flagged direction gets an offset: with Left set, 5
        /// old columns and 8 new ones give a columnDif of 3, and with Up unset rowsDif is 0
        /// whatever the row change.
        /// </summary>
        private void UpdateDatabaseAsNeeded(TileLayerResizedEventArgs e, int columns, int rows)
        {
            if(!(e.Layer is ITileLayer))
            {
                return;
            }
            var tileLayer = e.Layer as ITileLayer;
            if(!tileLayer.HasAcquiredTiles)
            {
                return;
            }
            if(!e.Left && !e.Up)
            {
                return;
            }
            int columnDif = e.Left ? (int)(columns - e.OldColumns) : 0;
            int rowsDif = e.Up ? (int)(rows - e.OldRows) : 0;
            // The dialog is disposed when the update finishes or throws.
            using (dialogService.ShowWaitingDialog("Updating acquired mineralogy data from tile set size shift.\n\nPlease Wait...", "Adjusting Mineralogy Database"))
            {
                nanominDatabaseService.UpdateSavedTileDataWithOffset(tileLayer, columnDif, rowsDif);
            }
        }
    }
}
