/*
 * Base for executions that work on one tile. It stores the tile and its parent layer for
 * subclasses and passes the logging service on to the shared job execution base.
 */
using Maps.LoggingService;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions {
    public abstract class BaseTileJobExecution : JobExecution {
        protected readonly ITile associatedTile;
        protected readonly ITileLayer parentTileLayer;

        protected BaseTileJobExecution(ITile associatedTile, ITileLayer parentTileLayer, IMixedLoggingService loggingService) : base(loggingService) {
            this.associatedTile = associatedTile;
            this.parentTileLayer = parentTileLayer;
        }
    }
}
