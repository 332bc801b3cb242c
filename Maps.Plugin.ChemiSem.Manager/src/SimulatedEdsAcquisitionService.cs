/*
 * Simulates EDS acquisition for one tile at a time. Starting creates a timer-driven acquisition
 * that adds a random 100 to 199 counts every 100 ms, and the count and rate properties read its
 * latest snapshot. Finishing writes placeholder files to the tile's EDS folder, staging them in a
 * temp folder when the target is a network path. It then passes the total counts to the statistics
 * service, disposes the timer and clears the acquisition. Cancelling drops the acquisition without
 * saving, and start, finish and cancel each raise AcquisitionInProgressChanged with the new state.
 */
using System;
using System.Timers;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using SystemInterface.IO;
using Path = System.IO.Path;
using System.IO;

namespace Maps.Plugin.ChemiSem.Manager
{
    public sealed class SimulatedEdsAcquisitionService :IEdsAcquisitionService, IDisposable
    {
        private readonly IEdsStatisticsService edsStatisticsService;
        private readonly IEdsDataStorageService edsDataStorageService;
        private readonly IMixedLoggingService loggingService;
        private readonly IPath pathWrap;
        private readonly IDirectory directoryWrap;
        private readonly IFile fileWrap;
        private readonly IDriveInfoWrap driveInfoWrap;

        /// <summary>
        /// The acquisition in progress, or null when idle. AcquisitionInProgress and both count
        /// properties derive from it, so setting it to null is what ends an acquisition.
        /// </summary>
        private SimulatedEdsTileAcquisition currentTileEdsAcquisition;

        public bool EdsAvailable => true;
        /// <summary>
        /// Reads the latest snapshot and returns 0 when no acquisition is running.
        /// </summary>
        public long AcquiredCounts => currentTileEdsAcquisition?.AcquiredData.TotalCounts ?? 0;
        /// <summary>
        /// This is the count added by the most recent 100 ms tick (for example 150), taken from the
        /// same snapshot as the total.
        /// </summary>
        public double CountRate => currentTileEdsAcquisition?.AcquiredData.CountRate ?? 0;
        public bool AcquisitionInProgress => currentTileEdsAcquisition != null;
        public event EventHandler<bool> AcquisitionInProgressChanged;

        public SimulatedEdsAcquisitionService(IEdsDataStorageService edsDataStorageService, IMixedLoggingService loggingService, 
            IEdsStatisticsService edsStatisticsService,
            IPath pathWrap, IDirectory directoryWrap, IFile fileWrap, IDriveInfoWrap driveInfoWrap)
        {
            this.edsDataStorageService = edsDataStorageService;
            this.loggingService = loggingService;
            this.edsStatisticsService = edsStatisticsService;
            this.pathWrap = pathWrap;
            this.fileWrap = fileWrap;
            this.directoryWrap = directoryWrap;
            this.driveInfoWrap = driveInfoWrap;
        }

        public void StartEdsAcquisition(ITileLayer tileLayer, ITile tile)
        {
            // The timer starts in the constructor, so counts begin accumulating right away.
            currentTileEdsAcquisition = new SimulatedEdsTileAcquisition();
            AcquisitionInProgressChanged?.Invoke(this, true);
        }

        public void FinishEdsAcquisition(ITileLayer tileLayer, ITile tile)
        {
            // Finishing needs a Start with no later Finish or Cancel, because both of those set
            // the field to null.
            if (currentTileEdsAcquisition == null)
            {
                throw new EdsAcquisitionException("Could not finish EDS acquisition. No such acquisition in progress.");
            }
           
            // Save runs first. If it throws, the statistics update, disposal and event are all
            // skipped and the acquisition stays current.
            Save(tileLayer, tile);
            // The timer is still running at this point, so this total can be higher than the one
            // traced during the save.
            edsStatisticsService.WriteAndUpdateStats(tileLayer, tile, currentTileEdsAcquisition.AcquiredData.TotalCounts);
            currentTileEdsAcquisition.Dispose();
            currentTileEdsAcquisition = null;
            AcquisitionInProgressChanged?.Invoke(this, false);
        }

        public void CancelAcquisition()
        {
            // This works when idle: the null-conditional skips disposal, and the event still fires
            // with false.
            currentTileEdsAcquisition?.Dispose();
            currentTileEdsAcquisition = null;
            AcquisitionInProgressChanged?.Invoke(this, false);
        }

        private void Save(ITileLayer tileLayer, ITile tile)
        {
            // This is set only when a temp folder is created, so the finally block knows what it
            // may delete.
            string tempFolderToDelete = null;
            try
            {
                Trace($"{tileLayer.IdentifyTileLayerAndTile(tile)} Saving EDS data");
                string edsDataFolderPath = edsDataStorageService.GetTileEdsDataFolderPath(tileLayer, tile);
                string savePath = edsDataFolderPath;

                // In case of network destination use temporary directory
                if (driveInfoWrap.IsNetworkPath(edsDataFolderPath))
                {
                    // A new GUID under the system temp path gives each save its own folder.
                    savePath = tempFolderToDelete = pathWrap.Combine(pathWrap.GetTempPath(), Guid.NewGuid().ToString());
                    directoryWrap.CreateDirectory(savePath);
                }

                Trace($"Target path {edsDataFolderPath}, save path: '{savePath}', TotalCounts: {currentTileEdsAcquisition.AcquiredData.TotalCounts}");

                currentTileEdsAcquisition.Save(savePath, tile.Column, tile.Row);

                // The paths differ only in the network case. Every file staged locally is then
                // copied into the real folder under the same file name.
                if (savePath != edsDataFolderPath)
                {
                    foreach (var file in directoryWrap.GetFiles(savePath))
                    {
                        fileWrap.Copy(file, pathWrap.Combine(edsDataFolderPath, pathWrap.GetFileName(file)));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in path lookup, writing or copying is logged and wrapped, so callers
                // see an EdsAcquisitionException.
                loggingService.LogError(typeof(OnlineEdsAcquisitionService), "Error saving EDS data", ex);
                throw new EdsAcquisitionException(ex);
            }
            finally
            {
                // This runs after both success and failure. A failed delete is only logged as a
                // warning, so it does not replace the exception from the try block.
                if (tempFolderToDelete != null && directoryWrap.Exists(tempFolderToDelete))
                {
                    try
                    {
                        loggingService.LogTrace(typeof(OnlineEdsAcquisitionService), $"Deleting temp EDS data folder '{tempFolderToDelete}'");
                        directoryWrap.Delete(tempFolderToDelete, true);
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogWarning(typeof(OnlineEdsAcquisitionService), $"Error deleting temp EDS data folder '{tempFolderToDelete}'.", ex);
                    }
                }
            }
        }

        private void Trace(string message)
        {
            loggingService.LogTrace(typeof(SimulatedEdsAcquisitionService), "EDS: " + message);
        }

        /// <summary>
        /// Holds the timer and running count for one tile, from construction until Dispose.
        /// </summary>
        private sealed class SimulatedEdsTileAcquisition : IDisposable
        {
            /// <summary>
            /// A running sum, updated on the timer's callback thread.
            /// </summary>
            private long totalCounts;
            private readonly System.Timers.Timer timer;
            private readonly Random rnd = new Random();

            public SimulatedAcquiredData AcquiredData { get; private set; }

            public SimulatedEdsTileAcquisition()
            {
                totalCounts = 0;
                AcquiredData = new SimulatedAcquiredData(totalCounts, 0);
                timer = new System.Timers.Timer(100);
                timer.Elapsed += Timer_Elapsed;
                timer.Start();
            }

            /// <summary>
            /// For example, column 3 and row 5 give the marker file test_EDS.data_3_5 next to
            /// stream.ced.
            /// </summary>
            public void Save(string path, int column, int row)
            {
                // Dummy stream file is for counting progress while dummy data is for determining
                // which tiles are completed. 
                CreateDummyEdsData(path);
                File.WriteAllText(Path.Combine(path, $"test_EDS.data_{column}_{row}"), "DATA");
            }

            private void Timer_Elapsed(object sender, ElapsedEventArgs e)
            {
                // Random.Next excludes its upper bound, so each tick adds 100 to 199 counts.
                var currentCounts = (uint)rnd.Next(100, 200); // Count of counts reported for EDS
                totalCounts += currentCounts;
                // Swapping in a new immutable snapshot lets readers see a total and a rate taken
                // from the same tick.
                AcquiredData = new SimulatedAcquiredData(totalCounts, currentCounts);
            }

            private void CreateDummyEdsData(string path)
            {
                // File is small, it's used to determine progress.
                using (var fs = new FileStream(Path.Combine(path, "stream.ced"), FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var length = new Random();
                    // FileMode.Create truncates any existing file, and the length is then set to
                    // 800 to 999 bytes.
                    fs.SetLength(length.Next(800, 1000));
                }
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// An immutable pair of the running total and the last tick's count.
        /// </summary>
        private sealed class SimulatedAcquiredData
        {
            public long TotalCounts { get; }
            public double CountRate { get; }

            public SimulatedAcquiredData(long totalCount, double rate)
            {
                TotalCounts = totalCount;
                CountRate = rate;
            }
        }

        #region Destructor/Dispose
        private bool disposed;

        /// <summary>
        /// Only sets the flag; repeated calls return early.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
        }
        #endregion // Destructor/Dispose
    }
}
