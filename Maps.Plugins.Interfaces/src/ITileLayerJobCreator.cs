using Maps.Common.PerseusBase;
using System;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Determines when jobs associated with a tile set should be created, and what the job class should contain.
    /// </summary>
    public interface ITileLayerJobCreator
    {
        /// <summary>
        /// This is the guid of the legacy jobcreator, or the ExtraMetadataPlugin if this is why the job creator is present.
        /// </summary>
        Guid PluginGuid { get; }

        /// <summary>
        /// Only layers this creator serves should be passed to its other methods.
        /// </summary>
        bool CanServe(ITileLayer tileLayer);
        
        /// <summary>
        /// This method is called whenever a new tilelayer is created or when a project is being loaded.
        /// </summary>
        bool ShouldCreateJobForTileLayer(ITileLayer tileLayer);


        /// <summary>
        /// Creates a new IJob or IJob descendant for the TileLayer, depending on the mode the TileLayer is in. 
        /// </summary>
        /// <param name="tileLayer">TileLayer for which to create job or job descendant.</param>
        /// <returns>New job or job descendant for the TileLayer.</returns>
        IAcquisitionJob CreateJobForTileLayer(ITileLayer tileLayer);
    }
}
