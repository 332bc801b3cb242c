using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Manager for creation of ChemiSem TileLayers
    /// </summary>
    public interface IChemiSemTileLayerManager : IDependentTileLayerManager, IPluginInteroperability, IPluginDescriptor
    {
        /// <summary>
        /// Returns existing or new tile layer
        /// </summary>
        /// <param name="tileLayerGuid">GUID</param>
        /// <returns>Returns the requested tile layer</returns>
        ITileLayer GetTileLayer(Guid tileLayerGuid);

        /// <summary>
        /// Checks if the given tile layer can be acquired
        /// </summary>
        /// <param name="tileLayerGuid">the tile layer to check for</param>
        /// <param name="reasonCannotAcquire">reason why the layer could not be acquired</param>
        /// <returns>true, if the tile layer can be acquired, false otherwise</returns>
        bool CanbeAcquired(Guid tileLayerGuid, out string reasonCannotAcquire);

        /// <summary>
        /// Copies the grid of the original tile set to the new tile set
        /// </summary>
        /// <param name="originalTileSet">original tile set with grid to copy</param>
        /// <param name="newTileSet">new tile set to receive the copy</param>
        void Copy(ITileLayer originalTileSet, ITileLayer newTileSet);

        /// <summary>
        /// Adjusts an existing tile layer so it can carry EDS data.
        /// </summary>
        void UpdateTileLayerForEds(ITileLayer tileLayer);

        /// <summary>
        /// Returns a tile layer to its state without EDS data.
        /// </summary>
        void ResetTileLayer(ITileLayer tileLayer);
    }
}
