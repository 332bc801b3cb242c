using Maps.Common.PerseusBase;

namespace Maps.Plugin.Phenom.Manager.Jobs.Interfaces
{
    /// <summary>
    /// Interface of the Phenom tile set acquisition job.
    /// Entry point to start acquire and process a tile set. Use Maps.Plugins.Interface.Services.IJobControllerService to perform operations with it.
    /// </summary>
    public interface IPhenomTileSetAcquisitionJob : ISingleAcquisitionJob
    {
        /// <summary>
        /// The exception message to tell why the acquisition failed.
        /// </summary>
        string AcquisitionErrorMessage { get; set; }
    }
}
