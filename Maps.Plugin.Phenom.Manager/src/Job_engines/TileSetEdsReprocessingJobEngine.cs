/*
 * Offline job engine that runs EDS reprocessing jobs without needing microscope access. It can
 * start as soon as it is built. It finds the job's tile layer by its Guid and asks the factory for
 * a Reprocessing execution. It forwards progress and status, runs Setup then Execute, and always
 * unhooks and completes. Unlike the acquisition engine it sets no error message: exceptions pass
 * to the caller after cleanup.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Job_engines.Base;
using Maps.Plugin.Phenom.Manager.Job_engines.JobExecutions.Factory;
using Maps.Plugin.Phenom.Manager.Jobs.Interfaces;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using System;

namespace Maps.Plugin.Phenom.Manager.Job_engines
{
    public class TileSetEdsReprocessingJobEngine : OfflineJobEngine
    {
        private readonly IJobExecutionFactory jobExecutionFactory;
        private readonly ILayersManagerService layersManagerService;
        /// <summary>
        /// Holds the running execution so that Stop can reach it, and is cleared when each job
        /// ends.
        /// </summary>
        private JobExecutions.Interfaces.IJobExecution reprocessTileSetExecution;

        public override bool SupportsStop => true;

        protected override string JobEngineDescription => "Phenom Tile Set EDS reprocessing job";

        public TileSetEdsReprocessingJobEngine(
            ILayersManagerService layersManagerService,
            IJobExecutionFactory jobExecutionFactory,
            IThreadPoolWrapper threadPoolWrapper)
            : base(threadPoolWrapper, new Guid("{81D073D6-609F-4800-B43C-04B1A94D2198}"))
        {
            this.jobExecutionFactory = jobExecutionFactory;
            this.layersManagerService = layersManagerService;
            // Set at construction, so the engine is ready to start without waiting on any device.
            CanStart = true;
        }

        public override bool CanServeJob(IJob job)
        {
            return job is IPhenomTileSetEdsReprocessingJob;
        }

        /// <summary>
        /// Accepts any job this engine can serve and never offers a callback.
        /// </summary>
        public override bool CheckPrerequisites(IJob job, out Tuple<string, Func<bool>> tupleCallback)
        {
            tupleCallback = null;
            return CanServeJob(job);
        }

        public override void Stop()
        {
            reprocessTileSetExecution?.Stop();
        }

        protected override void StartCurrentJob()
        {
            try
            {
                // The as-cast relies on CanServeJob having accepted only reprocessing jobs.
                var phenomTileSetEdsReprocessingJob = CurrentJob as IPhenomTileSetEdsReprocessingJob;
                CurrentActivityDescription = "Reprocessing tileset...";

                ITileLayer associatedTileLayer =
                    (ITileLayer)layersManagerService.FindLayer(phenomTileSetEdsReprocessingJob.TileLayerGuid);
                reprocessTileSetExecution = jobExecutionFactory.CreateTileSetJobExecution(
                        CurrentJob,
                        TileSetExecution.Reprocessing,
                        associatedTileLayer);
                try
                {
                    reprocessTileSetExecution.ProgressChanged += this.ForwardProgress;
                    reprocessTileSetExecution.StatusChanged += this.ForwardStatus;
                    reprocessTileSetExecution.Setup();
                    reprocessTileSetExecution.Execute();
                }
                finally
                {
                    reprocessTileSetExecution.ProgressChanged -= this.ForwardProgress;
                    reprocessTileSetExecution.StatusChanged -= this.ForwardStatus;
                    reprocessTileSetExecution.Complete();
                }
            }
            finally
            {
                // Cleared after every run, whether it succeeded or threw, so Stop between jobs
                // does nothing.
                reprocessTileSetExecution = null;
            }
        }
    }
}
