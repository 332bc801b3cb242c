/*
 * Keeps the EDS count figures in the analytics pop-up in step with the current selection, the
 * statistics service and the acquisition state. Events from the selection service, the layers
 * manager and the statistics service each replace CurrentStatistics with a fresh statistics
 * object. Each then calls UpdateTileLayerCounts, UpdateTileCounts or both, which format the
 * numbers on the dispatcher. A 200 ms timer, enabled only while acquisition runs, refreshes the
 * count rate. The update methods read whatever CurrentStatistics holds when they run, so each
 * handler assigns it before refreshing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics;
using Timer = System.Timers.Timer;

namespace Maps.Plugin.ChemiSem.ViewModels.AnalyticsPopUp
{
    public class EdsCountsViewModel : ViewModelBase
    {
        private readonly ISelectionService selectionService;
        private readonly IEdsAcquisitionService edsAcquisitionManager;
        private readonly IEdsStatisticsService edsStatisticsService;
        private readonly IDispatcherService dispatcherService;
        private readonly IMixedLoggingService loggingService;
        /// <summary>
        /// Polls the count rate every 200 ms; it starts disabled and only the
        /// acquisition-in-progress handler switches it on and off.
        /// </summary>
        private readonly Timer updateTimer;
        private readonly ILayersManagerService layersManager;

        public bool AcquisitionInProgress
        {
            get => Get<bool>();
            private set => Set(value);
        }

        public string CountsForSelectedTile
        {
            get => Get<string>();
            private set => Set(value);
        }

        public string CountRate
        {
            get => Get<string>();
            private set => Set(value);
        }

        public string CountsPerFrame
        {
            get => Get<string>();
            private set => Set(value);
        }

        public double DetectorDeadTime
        {
            get => Get<double>();
            private set => Set(value);
        }

        public string TileSetCounts
        {
            get => Get<string>();
            private set => Set(value);
        }

        public string AveragePerTileCounts
        {
            get => Get<string>();
            private set => Set(value);
        }

        public IEdsCountStatistics CurrentStatistics { get; set; }

        /// <summary>
        /// Source of the fallback tile in OnStatisticsChanged; it is set only at construction and
        /// in OnCurrentLayerChanged.
        /// </summary>
        private ITileLayer CurrentTileLayer { get; set; }

        public EdsCountsViewModel(IEdsAcquisitionService edsAcquisitionManager,
            IEdsStatisticsService edsStatisticsService, IDispatcherService dispatcherService,
            ISelectionService selectionService, IMixedLoggingService loggingService,
            ILayersManagerService layersManager)
        {
            this.selectionService = selectionService;
            this.dispatcherService = dispatcherService;
            this.edsStatisticsService = edsStatisticsService;
            this.edsAcquisitionManager = edsAcquisitionManager;
            this.loggingService = loggingService;
            this.layersManager = layersManager;

            // The timer is not started here, so an idle view shows a rate of "-" until acquisition
            // begins.
            updateTimer = new Timer(200);
            updateTimer.Elapsed += UpdateTimer_Elapsed;

            CurrentTileLayer = selectionService.CurrentLayer as ITileLayer;
            CurrentStatistics = new EdsCountStatistics(selectionService.CurrentLayer as ITileLayer);

            selectionService.CurrentLayerChanged += SelectionService_CurrentLayerChanged;
            selectionService.SelectedTilesChanged += SelectionService_SelectedTilesChanged;
            layersManager.TileLayerResized += LayersManager_TileLayerResized;

            this.edsStatisticsService.OnCountsChanged += EdsStatisticsService_OnStatisticsChanged;
            this.edsStatisticsService.OnCountsReset += EdsStatisticsService_OnCountsReset;
            // Without an acquisition service no progress event arrives, so AcquisitionInProgress
            // stays false and UpdateCountRate never reads the missing service.
            if (edsAcquisitionManager != null)
                this.edsAcquisitionManager.AcquisitionInProgressChanged += EdsAcquisitionManager_AcquisitionInProgressChanged;

            // Fills every bound field once, so the view shows values or "-" before any event
            // fires.
            UpdateCountRate();
            UpdateAllCounts();
        }

        private void EdsStatisticsService_OnCountsReset(object sender, EventArgs e)
        {
            OnStatisticReset();
        }

        private async void LayersManager_TileLayerResized(object sender, TileLayerResizedEventArgs e)
        {
            // Only a layer that lost columns or rows triggers a recount: a 5x4 layer resized to
            // 5x3 is recalculated, while growth to 6x4 keeps the current statistics.
            if(e.OldColumns > e.TileLayer.Columns || e.OldRows > e.TileLayer.Rows)
            {
                await OnTileLayerResized(e.TileLayer);
            }
        }

        private void EdsStatisticsService_OnStatisticsChanged(object sender, ITile tile)
        {
            OnStatisticsChanged(tile);
        }

        private void SelectionService_SelectedTilesChanged(object sender, EventArgs e)
        {
            // The counts shown are those of the most recently selected tile; an empty selection
            // passes null.
            OnSelectedTilesChanged(
                selectionService.CurrentLayer as ITileLayer, 
                selectionService.SelectedTiles.Any()? selectionService.SelectedTiles.Last() : null);
        }

        private void SelectionService_CurrentLayerChanged(object sender, EventArgs e)
        {
            OnCurrentLayerChanged(selectionService.CurrentLayer as ITileLayer);
        }

        private void UpdateTileLayerCounts()
        {
            dispatcherService.Invoke(() =>
            {
                // DetectorDeadTime is written only in this branch, so with no tile layer it keeps
                // its last value while the two totals show "-".
                if (selectionService.CurrentLayer != null && selectionService.CurrentLayer is ITileLayer)
                {
                    // A cloned invariant format with a space as group separator renders 1234567 as
                    // "1 234 567" whatever the user's culture.
                    NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                    nfi.NumberGroupSeparator = " ";

                    // Above one billion the sum keeps one significant digit in exponent form, so
                    // 2345678901 becomes "2E+09".
                    if (CurrentStatistics.EdsCounts.TileSet.CountSum > Math.Pow(10, 9))
                    {
                        TileSetCounts = CurrentStatistics.EdsCounts.TileSet.CountSum.ToString("G1");
                    }
                    else
                    {
                        TileSetCounts = CurrentStatistics.EdsCounts.TileSet.CountSum.ToString("N0", nfi);
                    }

                    AveragePerTileCounts = CurrentStatistics.EdsCounts.TileSet.AverageCountsPerTile.ToString("N0", nfi);
                    DetectorDeadTime = CurrentStatistics.DetectorDeadTime;
                }
                else
                {
                    TileSetCounts = "-";
                    AveragePerTileCounts = "-";
                };
            });
        }

        private void UpdateTileCounts()
        {
            dispatcherService.Invoke(() =>
            {
                NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                nfi.NumberGroupSeparator = " ";

                if (selectionService.CurrentLayer != null && selectionService.CurrentLayer is ITileLayer)
                {
                    CountsForSelectedTile = CurrentStatistics.EdsCounts.Tile.AcquiredCounts.ToString("N0", nfi);
                    CountsPerFrame = CurrentStatistics.EdsCounts.Tile.CountsPerFrame.ToString("N0", nfi);
                }
                else
                {
                    CountsForSelectedTile = "-";
                    CountsPerFrame = "-";
                }
            });
        }

        private void UpdateCountRate()
        {
            // CountRate uses the current culture's default formatting.
            if (AcquisitionInProgress)
            {
                CountRate = edsAcquisitionManager.CountRate.ToString();
            }
            else
            {
                CountRate = "-";
            }
        }

        /// <summary>
        /// Setting the flag, toggling the timer and refreshing in one step switches the rate
        /// between a live value and "-" without waiting for the next tick.
        /// </summary>
        private void EdsAcquisitionManager_AcquisitionInProgressChanged(object sender, bool e)
        {
            AcquisitionInProgress = e;
            updateTimer.Enabled = e;
            UpdateCountRate();
        }

        private void UpdateTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer ticks on a pool thread, so the bound rate is set through the dispatcher.
            dispatcherService.Invoke(new Action(UpdateCountRate));
        }

        /// <summary>
        /// The recalculation is awaited before the refresh, so both the tile-set and tile fields
        /// format the recalculated statistics.
        /// </summary>
        private async Task OnTileLayerResized(ITileLayer tileLayer)
        {
            CurrentStatistics = await edsStatisticsService.RecalculateCountsWhenResized(tileLayer);
            UpdateAllCounts();
        }

        /// <summary>
        /// A new layer needs the tile-set totals and the tile fields both redrawn from that layer's
        /// statistics.
        /// </summary>
        private void OnCurrentLayerChanged(ITileLayer tileLayer)
        {
            CurrentTileLayer = tileLayer;
            CurrentStatistics = edsStatisticsService.GetCountStatisticsForTileLayer(tileLayer);
            UpdateAllCounts();
        }

        /// <summary>
        /// Only the tile fields are refreshed; the tile-set totals and dead time keep the values
        /// last written.
        /// </summary>
        private void OnSelectedTilesChanged(ITileLayer tileLayer, ITile tile)
        {
            CurrentStatistics = edsStatisticsService.GetStatisticsForTile(tileLayer, tile);
            UpdateTileCounts();
        }

        /// <summary>
        /// The layer statistics and totals are refreshed and logged on every counts change. The
        /// tile fields are redrawn only when the changed tile is the one on display.
        /// </summary>
        private void OnStatisticsChanged(ITile tile)
        {
            CurrentStatistics = edsStatisticsService.GetCountStatisticsForTileLayer(selectionService.CurrentLayer as ITileLayer);

            UpdateTileLayerCounts();

            loggingService.LogInfo(typeof(EdsCountsViewModel), "Updated counts for CountsViewModel: " + CurrentStatistics.EdsCounts.TileSet.CountSum);

            // The tile on display is the last selected tile. With no selection it is the first
            // acquired or queued tile on the layer, or null if it has none.
            ITile lastQueriedTile = 
                selectionService.SelectedTiles.Any() ?
                selectionService.SelectedTiles.Last() :
                CurrentTileLayer?.Tiles.FirstOrDefault(t => t.Acquired || t.Queued);

            // Both sides are interface-typed, so this is a reference comparison; a null tile
            // matches when no tile is on display.
            if (tile == lastQueriedTile)
            {
                UpdateTileCounts();
            }
        }

        private void OnStatisticReset()
        {
            // The reset statistics are built without a layer; the fields still show figures rather
            // than "-" while a tile layer is selected, because the update methods test the
            // selection service, not the statistics.
            CurrentStatistics = new EdsCountStatistics(null);
            UpdateAllCounts();

            // The layer name is left empty when no layer is selected.
            loggingService.LogInfo(typeof(EdsCountsViewModel), "Counts were reset on TileLayer " + selectionService.CurrentLayer?.DisplayName);
        }

        /// <summary>
        /// The tile-set fields are refreshed first, then the tile fields, each through its own
        /// dispatcher call.
        /// </summary>
        private void UpdateAllCounts()
        {
            UpdateTileLayerCounts();
            UpdateTileCounts();
        }
    }
}
