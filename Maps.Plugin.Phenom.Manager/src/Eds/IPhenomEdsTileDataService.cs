using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Common interface for a Phenom EDS tile data service (responsible for all file operations of EDS project data).
    /// </summary>
    public interface IPhenomEdsTileDataService
    {
        /// <summary>
        /// Create an EDS tile data model.
        /// </summary>
        /// <param name="tile"> The tile that the data is from. </param>
        /// <param name="parentTileLayer"> The tile layer that the tile belongs to. </param>
        /// <param name="edsMap"> The Phenom EDS map to base the model on. </param>
        /// <returns> The EDS tile data model. </returns>
        IPhenomEdsTileData CreateTileData(ITile tile, ITileLayer parentTileLayer, IEdsMap edsMap);

        /// <summary>
        /// Saves the EDS tile data model.
        /// </summary>
        /// <param name="tileData"> The tile data to save. </param>
        /// <param name="tile"> The tile the model is from.. </param>
        /// <param name="parentTileLayer"> The tile layer that the tile belongs to. </param>
        void SaveTileData(IPhenomEdsTileData tileData, ITile tile, ITileLayer parentTileLayer);

        /// <summary>
        /// Loads the EDS tile data model.
        /// </summary>
        /// <param name="tile">The tile the EDS data model is from.</param>
        /// <param name="parentTileLayer">The tile layer that the tile belongs to.</param>
        /// <returns>The model if the data is available, otherwise NULL.</returns>
        IPhenomEdsTileData LoadTileData(ITile tile, ITileLayer parentTileLayer);
    }
}
