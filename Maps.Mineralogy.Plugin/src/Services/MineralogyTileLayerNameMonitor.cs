/*
 * Keeps the Nanomin database in step with the display name of the tile layer that is currently
 * selected. It does this by moving a single name-change subscription to each newly selected tile
 * layer. The license is read once at construction, and without an activated mineralogy license
 * name changes are ignored.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Licensing.Interfaces;
    using Plugins.Interfaces;
    using Plugins.Interfaces.Services;
    using Interfaces;

    public class MineralogyTileLayerNameMonitor
    {
        private readonly INanominDatabaseService nanominDatabaseService;
        private readonly ISelectionService selectionService;
        private readonly bool isMineralogyLicensed;

        /// <summary>
        /// The only layer whose DisplayNameChanged is subscribed; it is held so the handler can be
        /// removed when the selection moves.
        /// </summary>
        private ITileLayer previousTileLayer;

        public MineralogyTileLayerNameMonitor(ILicenseService licenseService, ISelectionService selectionService, INanominDatabaseService nanominDatabaseService)
        {
            this.selectionService = selectionService;
            this.nanominDatabaseService = nanominDatabaseService;

            isMineralogyLicensed = licenseService.GetLicense(LicenseOptionName.Mineralogy).IsActivated;
            selectionService.CurrentLayerChanged += SelectionServiceOnCurrentLayerChanged;
        }

        private void SelectionServiceOnCurrentLayerChanged(object sender, System.EventArgs e)
        {
            // Unsubscribing first means a deselected layer's renames no longer reach the database
            // and no layer is subscribed twice.
            if (previousTileLayer != null)
            {
                previousTileLayer.DisplayNameChanged -= CurrentTileLayerNameChanged;
                previousTileLayer = null;
            }
            if (selectionService.CurrentLayer is ITileLayer)
            {
                var selectedTileLayer = selectionService.CurrentLayer as ITileLayer;
                previousTileLayer = selectedTileLayer;
                previousTileLayer.DisplayNameChanged += CurrentTileLayerNameChanged;
            }
        }

        private void CurrentTileLayerNameChanged(object sender, System.EventArgs e)
        {
            if (isMineralogyLicensed)
            {
                nanominDatabaseService.SynchonizeTileLayerName(sender as ITileLayer);
            }
        }
    }
}
