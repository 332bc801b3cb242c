using System;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.JobEngine;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Handles the job engine for EdsReprocessing jobs.
    /// </summary>
    public class EdsReprocessingJobManager : JobManagerBase<EdsReprocessingJob>
    {
        /// <summary>
        /// Layers manager service.
        /// </summary>
        private readonly ILayersManagerService layersManagerService;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="configurationProvider">Configuration Provider.</param>
        public EdsReprocessingJobManager(IConfigurationProvider configurationProvider, ILayersManagerService layersManagerService) 
            : base(PluginGuidHolder.Guid, configurationProvider)
        {
            this.layersManagerService = layersManagerService;
        }

        /// <summary>
        /// Checks whether a certain job can be served by this manager (whether it is an EdsReprocessing job).
        /// </summary>
        /// <param name="job">Job to check.</param>
        /// <returns>Can be served or not.</returns>
        public override bool CanServe(IJob job)
        {
            // Only EdsReprocessingJob instances are accepted. Other job types are left to other
            // managers.
            return job is EdsReprocessingJob;
        }

        /// <summary>
        /// Initalizes a job (that is set up in the job root view model) after it has been added to a job queue in the job manager view model.
        /// </summary>
        public override EdsReprocessingJob InitializeJob(EdsReprocessingJob job)
        {
            // Initialization needs the tile layer, so a missing layer or one that is not an
            // ITileLayer returns null instead of a job.
            if (layersManagerService.FindLayer(job.TileLayerGuid) is ITileLayer tileLayer)
            {
                job.Initialize(tileLayer);
                return job;
            }
            return null;
        }

    }
}
