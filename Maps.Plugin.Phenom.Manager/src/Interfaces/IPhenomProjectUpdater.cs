using System;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom project updater service interface to handle the breaking changes of Phenom projects.
    /// </summary>
    public interface IPhenomProjectUpdater
    {
        /// <summary>
        /// Updates a project if needed.
        /// </summary>
        /// <param name="project">The project to update.</param>
        /// <param name="currentProjectVersion"> The current program version.</param>
        void UpdateProjectIfNeeded(IProject project, Version currentProjectVersion);
    }
}
