/*
 * Runs a job over the tiles of one layer in the order the tile order calculator returns. For each
 * tile it builds a fixed chain of tile executions through the factory and takes each one through
 * Setup, Execute and Complete. Subclasses choose the chain with
 * GetOrderedListOfTileExecutionTypes, and can skip tiles or react to tile start and end through
 * the virtual hooks. Status messages from the running child are re-raised as this execution's
 * status. Progress is recomputed from the tiles' Acquired and Queued flags after each attempted
 * tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using System.Windows.Media;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces {
    public abstract class BaseTileSetJobExecution : JobExecution {

        protected readonly IJob job;
        protected readonly ITileLayer associatedTileLayer;
        protected readonly IJobExecutionFactory jobExecutionFactory;
        private readonly ITileOrderCalculator tileOrderCalculator;

        private IJobExecution currentTileExecution;

        protected BaseTileSetJobExecution(IJob job, ITileLayer associatedTileLayer, ITileOrderCalculator tileOrderCalculator, IJobExecutionFactory jobExecutionFactory, IMixedLoggingService loggingService) : base(loggingService) {
            this.job = job;
            this.associatedTileLayer = associatedTileLayer;
            this.jobExecutionFactory = jobExecutionFactory;
            this.tileOrderCalculator = tileOrderCalculator;
        }

        /// <summary>
        /// Reports starting progress before marking the execution as set up, so tiles already done
        /// show from the start.
        /// </summary>
        public override void Setup() {
            CalculateAndUpdateProgress();

            base.Setup();
        }

        public override void Execute() {
            base.Execute();

            bool isFirstTile = true;

            // The isFirstTile flag goes to the factory so FirstTile steps run on the first tile
            // that ShouldRunTile accepts in this run. A skipped tile does not clear it, because
            // the continue comes before the try.
            foreach(ITile tile in tileOrderCalculator.OrderBy(associatedTileLayer, associatedTileLayer.TileAcquisitionOrder)) {
                if(!ShouldRunTile(tile)) {
                    continue;
                }
                try {
                    TileStarted(tile);
                    // All steps for a tile are created before any of them runs. Each step then
                    // goes through Setup, Execute and Complete with a stop check before every
                    // phase, so a stop throws JobAbortedException at the next boundary.
                    foreach(IJobExecution tileJobExecution in BuildTileExecutions(tile, isFirstTile)) {
                        try {
                            currentTileExecution = tileJobExecution;
                            tileJobExecution.StatusChanged += PropogateTileStatusUpdate;

                            CheckAndThrowIfStopRequested();
                            tileJobExecution.Setup();

                            CheckAndThrowIfStopRequested();
                            tileJobExecution.Execute();

                            CheckAndThrowIfStopRequested();
                            tileJobExecution.Complete();
                        } finally {
                            // This runs even when a phase throws, so a finished child never
                            // forwards status or receives Stop.
                            currentTileExecution = null;
                            tileJobExecution.StatusChanged -= PropogateTileStatusUpdate;
                        }
                    }
                    // Not reached when a step throws, so TileFinished only sees tiles whose steps
                    // all completed.
                    TileFinished(tile);
                } finally {
                    // Runs after a failure or abort too, and the first-tile flag clears after the
                    // first attempted tile whether or not it succeeded.
                    CalculateAndUpdateProgress();

                    if(isFirstTile) {
                        isFirstTile = false;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a tile layer channel for automatically obtained eds data
        /// </summary>
        /// <param name="elementName">The name of the element the channel is for</param>
        /// <param name="elementColor">The color of the element the channel is for</param>
        /// <param name="is16Bit">Indicates whether the channel is 16 bit or 8 bit</param>
        protected void CreateAndAddElementChannel(string elementName, Color elementColor, bool is16Bit) {
            // The channel range follows the bit depth: 0 to 255 for 8 bit and 0 to 65535 for 16
            // bit.
            ushort minValue = 0;
            ushort maxValue = 255;

            if(is16Bit) {
                minValue = 0;
                maxValue = 65535;
            }

            // The explicit cast throws InvalidCastException if the layer is not an
            // IMultiChannelVisibleLayer.
            IChannelDefinition channel = ((IMultiChannelVisibleLayer)associatedTileLayer).CreateChannel(minValue, maxValue);
            channel.DisplayName = elementName;
            channel.DisplayOrder = 0;
            channel.IntensityColor = elementColor;
            channel.IsAdditive = true;
            channel.DisplayNameLocked = true;
            channel.CanBeStitched = false;
            
            ((IMultiChannelVisibleLayer)associatedTileLayer).AddChannel(channel);
        }

        public override void Stop() {
            base.Stop();

            // Setting the flag ends the loop at its next check. Forwarding Stop lets the running
            // child react within its current phase.
            currentTileExecution?.Stop();
        }

        protected virtual bool ShouldRunTile(ITile tile) {
            return true;
        }

        protected virtual void TileStarted(ITile tile) {}

        protected virtual void TileFinished(ITile tile) {}

        protected virtual void CalculateAndUpdateProgress() {
            // A tile counts as done when it is acquired or no longer queued. For example, 10 tiles
            // with 4 acquired and 2 unqueued but not acquired give 6 / 10 = 0.6. With no tiles,
            // 0.0 / 0.0 gives NaN.
            double completedTiles = associatedTileLayer.Tiles.Count(tile => tile.Acquired || !tile.Queued);
            double totalTiles = associatedTileLayer.Tiles.Count();

            ChangeProgress(completedTiles / totalTiles);
        }

        private List<IJobExecution> BuildTileExecutions(ITile tile, bool firstTile) {
            List<IJobExecution> executions = new List<IJobExecution>();

            foreach(TileExecution type in GetOrderedListOfTileExecutionTypes()) {
                executions.Add(jobExecutionFactory.CreateTileJobExecution(job, type, tile, associatedTileLayer, firstTile));
            }

            return executions;
        }

        private void PropogateTileStatusUpdate(object sender, string tileStatusMessage) {
            ChangeStatus(tileStatusMessage);
        }

        protected abstract List<TileExecution> GetOrderedListOfTileExecutionTypes();
    }
}
