/*
 * Tile layer job for EDS reprocessing. It is initialized with a layer and lets callers set its
 * state, its progress and a prepared flag.
 */
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Project;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsReprocessingJob : ITileLayerJob, IQueryTileLayerJob
    {
        bool ProcessingPrepared { get; set; }

        void Initialize(ITileLayer tileLayer);

        void SetJobState(JobState jobState);

        void SetProgress(double progress);
    }
}
