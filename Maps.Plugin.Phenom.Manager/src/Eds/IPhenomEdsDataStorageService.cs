using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Phenom layer for the Maps application EDS data storage service interface.
    /// </summary>
    public interface IPhenomEdsDataStorageService
    {
        /// <summary>
        /// Gets the EDS project data file path for a tile and a tile layer.
        /// </summary>
        /// <param name="tile"> The associated tile. </param>
        /// <param name="tileLayer"> The associated tile layer. </param>
        /// <returns> The file path. </returns>
        string GetTileEdsProjectDataFilePath(ITile tile, ITileLayer tileLayer);

        /// <summary>
        /// Gets the EDS data folder path for a tile and a tile layer.
        /// </summary>
        /// <param name="tile"> The associated tile. </param>
        /// <param name="tileLayer"> The associated tile layer. </param>
        /// <returns> The file path. </returns>
        string GetTileEdsDataFolderPath(ITile tile, ITileLayer tileLayer);

        /// <summary>
        /// Gets the EDS data folder path for a tile layer.
        /// </summary>
        /// <param name="tileLayer"> The tile layer. </param>
        /// <returns> The EDS data folder path. </returns>
        string GetTileLayerEdsDataFolderPath(ITileLayer tileLayer);

        /// <summary>
        /// Moves or rename the EDS project data file according to the new position of a tile.
        /// </summary>
        /// <param name="oldEdsDataFolder">The old data folder containing the EDS project data file to move or rename.</param>
        /// <param name="newColumn"> The new column value of the tile. </param>
        /// <param name="newRow">The new row value of the tile.</param>
        /// <param name="tileLayer"> The tile layer containing the tile. </param>
        void MoveEdsProjectData(string oldEdsDataFolder, int newColumn, int newRow, ITileLayer tileLayer);

        /// <summary>
        /// Upgrade the EDS data folder names to the new <see cref="TilePositionFolders"/> class naming convention.
        /// </summary>
        /// <param name="tileLayer"> The tile layer to upgrade. </param>
        void UpgradeTileLayerEdsDataFolderNames(ITileLayer tileLayer);
    }
}
