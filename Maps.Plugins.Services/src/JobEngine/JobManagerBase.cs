using System;
using Maps.Common.PerseusBase;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Services.JobEngine
{
    /// <summary>
    /// Serves one kind of a plug-in's jobs: tells which jobs it serves and joins a job read back with the
    /// project to the layers and services it works on.
    /// </summary>
    public abstract class JobManagerBase<T> where T : class, IJob
    {
        protected JobManagerBase(Guid pluginGuid, IConfigurationProvider configurationProvider)
        {
            PluginGuid = pluginGuid;
            ConfigurationProvider = configurationProvider;
        }

        public Guid PluginGuid { get; }

        protected IConfigurationProvider ConfigurationProvider { get; }

        public abstract bool CanServe(IJob job);

        /// <summary>
        /// The job ready to run, or null when what it works on is gone.
        /// </summary>
        public abstract T InitializeJob(T job);
    }
}
