namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom project service interface.
    /// </summary>
    public interface IPhenomProjectService
    {
        /// <summary>
        /// Retrieves the Phenom project data from the currently loaded project in the application.
        /// </summary>
        /// <returns> The Phenom project data object. </returns>
        IPhenomProjectData GetPhenomProjectData();
    }
}
