using System;

namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom specific project data.
    /// </summary>
    public interface IPhenomProjectData
    {
        /// <summary>
        /// The version of the current project data.
        /// </summary>
        Version ProjectVersion { get; set; }
    }
}
