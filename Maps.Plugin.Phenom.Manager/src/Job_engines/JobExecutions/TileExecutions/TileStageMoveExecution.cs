/*
 * Moves the stage to one tile's position, computed by the stage position calculator from the tile
 * and its layer, after the base step and a status update.
 */
using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.BaseExecutions;
using Maps.Plugin.Phenom.Manager.Utils;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.TileExecutions
{
    public class TileStageMoveExecution : BaseTileJobExecution
    {
        private readonly IMicroscopeManager microscopeManager;
        private readonly ITileStagePositionCalculator tileStagePositionCalculator;

        public TileStageMoveExecution(ITile associatedTile, ITileLayer parentTileLayer, IMicroscopeManager microscopeManager, ITileStagePositionCalculator tileStagePositionCalculator, IMixedLoggingService loggingService)
            : base(associatedTile, parentTileLayer, loggingService)
        {
            this.microscopeManager = microscopeManager;
            this.tileStagePositionCalculator = tileStagePositionCalculator;
        }

        public override void Execute()
        {
            base.Execute();
            // The status shows 1-based indices, so row 4, column 0 becomes '(5, 1)'.
            ChangeStatus($"Moving to tile ({associatedTile.Row + 1}, {associatedTile.Column + 1})");
            // Uses IMicroscopeManager, not the IPhenomMicroscopeManager taken by the focus and
            // parameter executions.
            microscopeManager.MoveTo(parentTileLayer, tileStagePositionCalculator.Calculate(associatedTile, parentTileLayer));
        }
    }
}
