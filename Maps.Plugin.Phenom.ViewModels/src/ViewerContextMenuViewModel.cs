/*
 * Backs the viewer's context menu with commands to grab a snapshot at a stage position, preview
 * corner, edge or selected tiles, and open a tile's EDS data folder. Services come from the
 * service locator. Changes to the lock, microscope, job director, project and tile selection all
 * route through the dispatcher to UpdateState, which makes commands re-query their predicates.
 * Snapshot and preview jobs are handed to the job director with PreemptJob. Failures are logged
 * and reported in an error dialog rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using PhenomWorld.Net;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.ViewModels
{
    public class ViewerContextMenuViewModel: ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomTileLayerManager tileLayerManager;
        private readonly IDispatcherService dispatcherService;
        private readonly ISystemLockService systemLockService;
        private readonly IJobDirector jobDirector;
        private readonly IApplicationService applicationService;
        private readonly ISelectionService selectionService;
        private readonly IDirectory directoryWrapper;
        private readonly IConfigurationProvider configurationProvider;
        private readonly Manager.Eds.IPhenomEdsDataStorageService phenomEdsDataStorageService;
        private readonly IDialogService dialogService;
        private readonly IMixedLoggingService loggingService;

        /// <summary>
        /// microscopeManager may be null. In that case the microscope events are not subscribed,
        /// the snapshot entry is hidden and IsSystemReady is false.
        /// </summary>
        public ViewerContextMenuViewModel(
            PhenomMicroscopeManager microscopeManager,
            PhenomTileLayerManager tileLayerManager,
            IServiceLocator serviceFactory,
            IDirectory directoryWrapper,
            Manager.Eds.IPhenomEdsDataStorageService phenomEdsDataStorageService)
        {
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
            this.directoryWrapper = directoryWrapper;
            this.phenomEdsDataStorageService = phenomEdsDataStorageService;

            dispatcherService = serviceFactory.GetService<IDispatcherService>();
            systemLockService = serviceFactory.GetService<ISystemLockService>();
            jobDirector = serviceFactory.GetService<IJobDirector>();
            applicationService = serviceFactory.GetService<IApplicationService>();
            configurationProvider = serviceFactory.GetService<IConfigurationProvider>();
            selectionService = serviceFactory.GetService<ISelectionService>();
            dialogService = serviceFactory.GetService<IDialogService>();
            loggingService = serviceFactory.GetService<IMixedLoggingService>();

            IsPhenomPluginOnline = this.microscopeManager != null;
            SnapshotVisible = IsPhenomPluginOnline;

            // Each of these commands pairs an action with a CanExecute predicate. The open-folder
            // command has none, so it is never disabled by UpdateState.
            PreviewEdgesCommand = new MapsCommand(_ => PreviewEdges(), CanPreviewEdges, nameof(PreviewEdgesCommand));
            PreviewCornersCommand = new MapsCommand(_ => PreviewCorners(), CanPreviewCorners, nameof(PreviewCornersCommand));
            PreviewTilesCommand = new MapsCommand(_ => PreviewSelectedTiles(), CanPreviewSelectedTiles, nameof(PreviewTilesCommand));

            // The command parameter is cast to string and parsed inside SnapshotHere.
            SnapshotHereCommand = new MapsCommand(param =>
            {
                this.SnapshotHere((string)param);
            }, () => IsSnapshotEnabled, nameof(SnapshotHereCommand));

            OpenPhenomDataDirectoryCommand = new MapsCommand(_ => OpenPhenomDataDirectory(), nameof(OpenPhenomDataDirectoryCommand));

            systemLockService.IsLockedChanged += EventHandlerUpdateState;
            if (this.microscopeManager != null)
            {
                this.microscopeManager.IsConnectedChanged += EventHandlerUpdateState;
                this.microscopeManager.CurrentOperationalModeChanged += EventHandlerUpdateState;
            }
            
            jobDirector.StateChanged += EventHandlerUpdateState;
            applicationService.CurrentProjectChanged += EventHandlerUpdateState;
            selectionService.SelectedTilesChanged += EventHandlerUpdateState;

            // Runs once immediately, so the commands reflect the state at construction before any
            // event fires.
            UpdateState();
        }

        private void EventHandlerUpdateState(object sender, EventArgs e)
        {
            // UpdateState is queued through the dispatcher service rather than run on the thread
            // that raised the event.
            dispatcherService.BeginInvoke(UpdateState);
        }

        /// <summary>
        /// Only the four predicate-backed commands and PreviewsVisible are refreshed here.
        /// </summary>
        private void UpdateState()
        {
            SnapshotHereCommand.RaiseCanExecuteChanged();
            PreviewCornersCommand.RaiseCanExecuteChanged();
            PreviewEdgesCommand.RaiseCanExecuteChanged();
            PreviewTilesCommand.RaiseCanExecuteChanged();
        
            OnPropertyChanged(nameof(PreviewsVisible));
        }

        /// <summary>
        /// Evaluated on each read. It passes GetPhenomDataFolder's result, which can be null,
        /// straight to Exists.
        /// </summary>
        public bool IsPhenomDirectoryAvailable => directoryWrapper.Exists(GetPhenomDataFolder());

        /// <summary>
        /// Returns null when there is no current layer, no current tile, or no layer data folder on
        /// disk. Otherwise it returns the EDS folder of the first current tile only.
        /// </summary>
        private string GetPhenomDataFolder()
        {
            if (selectionService.CurrentLayer == null || selectionService.CurrentTiles.Count == 0)
            {
                return null;
            }

            ITileLayer tileLayer = (ITileLayer)selectionService.CurrentLayer;
            string tileLayerDataFolder = configurationProvider.GetTileLayerDataFolder(tileLayer);
            if (!directoryWrapper.Exists(tileLayerDataFolder))
            {
                return null;
            }

            ITile tile = selectionService.CurrentTiles[0];
            return phenomEdsDataStorageService.GetTileEdsDataFolderPath(tile, tileLayer);
        }

        private void OpenPhenomDataDirectory()
        {
            // Shell execute with the "open" verb lets the OS open the folder path.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = GetPhenomDataFolder(),
                UseShellExecute = true,
                Verb = "open"
            });
        }

        public MapsCommand OpenPhenomDataDirectoryCommand { get; }

        /// <summary>
        /// A throwaway SnapshotJob is built only to ask the director whether that job can be
        /// queued.
        /// </summary>
        private bool IsSnapshotEnabled => jobDirector.CanQueueJob(new SnapshotJob()) && IsSystemReady;

        public bool SnapshotVisible { get; }

        public bool PreviewsVisible => IsPhenomTileLayer;

        private bool IsPreviewEnabled => IsPhenomTileLayer && jobDirector.CanQueueJob(new PreviewTilesJob()) && IsSystemReady;

        private bool IsPhenomPluginOnline { get; }

        /// <summary>
        /// Every condition must hold. With a null manager, ?. yields null, so == true is false and
        /// the chain stops before CurrentOperationalMode is dereferenced.
        /// </summary>
        private bool IsSystemReady =>
            microscopeManager?.IsConnected == true &&
            !systemLockService.IsLocked &&
            jobDirector.State == JobState.Idle &&
            jobDirector.CanQueueJob(new SnapshotJob()) &&
            jobDirector.State == JobState.Idle &&
            microscopeManager.CurrentOperationalMode == OperationalMode.Sem &&
            applicationService.CurrentProject != null;

        /// <summary>
        /// The as cast gives null for a current layer that is not a tile layer, and that null is
        /// passed to CanServe.
        /// </summary>
        private bool IsPhenomTileLayer => tileLayerManager.CanServe(selectionService.CurrentLayer as ITileLayer);

        /// <summary>
        /// Expects "x;y" in meters, parsed with float.Parse. For example, "0.001;-0.002" gives a
        /// position of 1 mm and -2 mm. Fields after the second are ignored. A null parameter or an
        /// empty field leaves the position null and throws, which the catch turns into a log entry
        /// and a dialog.
        /// </summary>
        private void SnapshotHere(string param)
        {
            try
            {
                Position? stagePosition = null;

                string[] splitString = param?.Split(';');
                if (splitString != null &&
                    splitString.Length >= 2 &&
                    !string.IsNullOrEmpty(splitString[0]) &&
                    !string.IsNullOrEmpty(splitString[1]))
                {
                    stagePosition = new Position(
                        Length.FromMeters(float.Parse(splitString[0])),
                        Length.FromMeters(float.Parse(splitString[1])));
                }

                if (stagePosition == null)
                {
                    throw new ArgumentException("Unexpected param value: " + param);
                }

                // A fresh parameters object is filled from the microscope's current settings, so
                // the snapshot uses the live setup rather than any layer's stored parameters.
                PhenomAcquisitionParameters acquisitionParameters = new PhenomAcquisitionParameters();
                microscopeManager.ApplyMicroscopeSettings(acquisitionParameters);

                SnapshotJob snapshotJob =
                    new SnapshotJob
                    {
                        StagePosition = stagePosition,
                        AcquisitionParameters = acquisitionParameters
                    };
                jobDirector.PreemptJob(snapshotJob);
            }
            catch (Exception exception)
            {
                Log.Error(this, "Error Grabbing snapshot", exception);
                dialogService.ShowMessage("Error grabbing", "Cannot grab snapshot", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Error);
            }
        }

        public MapsCommand SnapshotHereCommand { get; }

        public MapsCommand PreviewTilesCommand { get; }

        public MapsCommand PreviewEdgesCommand { get; }

        public MapsCommand PreviewCornersCommand { get; }

        /// <summary>
        /// The corner tiles are recomputed on every CanExecute query, so they follow the current
        /// layer and queue state.
        /// </summary>
        private bool CanPreviewCorners()
        {
            return IsPreviewEnabled && GetCornerTiles().Any();
        }

        private bool CanPreviewEdges()
        {
            return IsPreviewEnabled && GetEdgeTiles().Any();
        }

        private bool CanPreviewSelectedTiles()
        {
            return IsPreviewEnabled && GetSelectedTiles().Any();
        }

        /// <summary>
        /// Indexing is [column, row]. For example, with 5 columns and 3 rows this takes (0,0),
        /// (4,0), (0,2) and (4,2). A 1x1 layer yields the same tile four times. Only queued tiles
        /// survive the lazy Where.
        /// </summary>
        private IEnumerable<ITile> GetCornerTiles()
        {
            ITileLayer tileLayer = selectionService.CurrentLayer as ITileLayer;
            int x = (int)tileLayer.Columns - 1;
            int y = (int)tileLayer.Rows - 1;
            return new List<ITile>
                {
                    tileLayer.Tiles[0, 0],
                    tileLayer.Tiles[x, 0],
                    tileLayer.Tiles[0, y],
                    tileLayer.Tiles[x, y]
                }.Where(tile => tile.Queued);
        }

        /// <summary>
        /// These are the midpoints of each border. For example, with 5 columns and 3 rows, midX is
        /// 2 and midY is 1, giving (2,0), (0,1), (4,1) and (2,2). With an even count such as 4
        /// columns, midX is 2, one tile right of center.
        /// </summary>
        private IEnumerable<ITile> GetEdgeTiles()
        {
            ITileLayer tileLayer = selectionService.CurrentLayer as ITileLayer;
            int x = (int)tileLayer.Columns - 1;
            int y = (int)tileLayer.Rows - 1;
            int midX = (int)(tileLayer.Columns / 2);
            int midY = (int)(tileLayer.Rows / 2);
            return new List<ITile>
            {
                tileLayer.Tiles[midX, 0],
                tileLayer.Tiles[0, midY],
                tileLayer.Tiles[x, midY],
                tileLayer.Tiles[midX, y],
            }.Where(tile => tile.Queued);
        }

        /// <summary>
        /// Only queued tiles among the selection count, so a selection with nothing queued disables
        /// the preview.
        /// </summary>
        private IEnumerable<ITile> GetSelectedTiles()
        {
            return selectionService.SelectedTiles.Where(tile => tile.Queued);
        }

        /// <summary>
        /// The Any check stops an empty preview job when the command runs without its predicate.
        /// The lazy sequence is enumerated again by PreviewTiles.
        /// </summary>
        private void PreviewSelectedTiles()
        {
            var selectedTiles = GetSelectedTiles();
            if (selectedTiles.Any())
            {
                PreviewTiles(selectedTiles);
            }
        }

        private void PreviewEdges()
        {
            IEnumerable<ITile> edgeTiles = GetEdgeTiles();
            if (edgeTiles.Any())
            {
                PreviewTiles(edgeTiles);
            }
        }

        private void PreviewCorners()
        {
            IEnumerable<ITile> cornerTiles = GetCornerTiles();
            if (cornerTiles.Any())
            {
                PreviewTiles(cornerTiles);
            }
        }

        /// <summary>
        /// Builds the job from the current layer and the given tiles. Any failure is logged through
        /// the logging service and shown as an error dialog.
        /// </summary>
        private void PreviewTiles(IEnumerable<ITile> tiles)
        {
            try
            {
                IJob job = new PreviewTilesJob(selectionService.CurrentLayer as ITileLayer, tiles);
                jobDirector.PreemptJob(job);
            }
            catch (Exception ex)
            {
                loggingService.LogError(typeof(ViewerContextMenuViewModel), "Error acqusition of preview image", ex);
                dialogService.ShowMessage("Preview error", "Cannot acquire preview image", MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Error);
            }
        }
    }
}
