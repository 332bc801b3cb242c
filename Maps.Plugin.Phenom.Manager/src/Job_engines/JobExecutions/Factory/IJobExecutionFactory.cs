/*
 * Creates job executions for a job, either over a whole tile layer by TileSetExecution kind or
 * over one tile and its parent layer.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory
{
    public interface IJobExecutionFactory
    {
        IJobExecution CreateTileSetJobExecution(IJob job, TileSetExecution type, ITileLayer tileLayer);

        IJobExecution CreateTileJobExecution(IJob job, TileExecution type, ITile tile, ITileLayer parentTileLayer, bool isFirstTileInCurrentRun = false);
    }
}
