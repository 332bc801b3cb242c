/*
 * Base for creating acquisition jobs. A subclass sets PluginGuid and builds the job. By default,
 * jobs are made only for tile layers whose PluginGuid matches, using the job director and layers
 * service passed to the constructor.
 */
using System;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Services.Job
{
    /// <summary>
    /// Creates the acquisition jobs for a plug-in's own tile layers.
    /// </summary>
    public abstract class BaseTileLayerJobCreator : ITileLayerJobCreator
    {
        protected readonly IAcquisitionJobDirector jobDirector;
        protected readonly ILayersManagerService layersManagerService;

        protected BaseTileLayerJobCreator(IAcquisitionJobDirector jobDirector, ILayersManagerService layersManagerService)
        {
            this.jobDirector = jobDirector;
            this.layersManagerService = layersManagerService;
        }

        public Guid PluginGuid { get; protected set; }

        public virtual bool CanServe(ITileLayer tileLayer) => tileLayer != null && tileLayer.PluginGuid == PluginGuid;

        /// <summary>
        /// Subclasses may override this to skip some layers; by default every layer that CanServe
        /// accepts gets a job.
        /// </summary>
        public virtual bool ShouldCreateJobForTileLayer(ITileLayer tileLayer) => CanServe(tileLayer);

        public abstract IAcquisitionJob CreateJobForTileLayer(ITileLayer tileLayer);
    }
}
