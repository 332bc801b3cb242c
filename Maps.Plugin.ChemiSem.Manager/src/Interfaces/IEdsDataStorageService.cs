using Maps.Plugin.ChemiSem.Manager.Eds_statistics_interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Central place for reading and storing EDS data. The EDS data is stored inside a subfolder of the 'Results' folder,
    /// which belongs to a TileArea. The name of the subfolder is the TileArea-Guid.
    /// </summary>
    public interface IEdsDataStorageService
    {
        /// <summary>
        /// Return the path of the eds-data folder.
        /// </summary>
        string GetTileLayerEdsDataFolderPath(ITileLayer tileLayer);

        /// <summary>
        /// Return the path of the eds-data folder belonging to a certain tile.
        /// </summary>
        string GetTileEdsDataFolderPath(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Return the path of the folder containing map images of a given map type for a certain tile.
        /// </summary>
        string GetTileElementMapFolderPath(ITileLayer tileLayer, ITile tile, EdsMapType mapType);

        /// <summary>
        /// Return the path of the folder containing map images of a given map type for a certain tile.
        /// Creates the folder, if it does not exist yet.
        /// </summary>
        string GetOrCreateTileElementMapFolderPath(ITileLayer tileLayer, ITile tile, EdsMapType mapType);

        /// <summary>
        /// Path of one element's map image for a tile and map type.
        /// </summary>
        string GetTileElementMapImagePath(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType);

        /// <summary>
        /// Deletes the folder containing map images of a given map type for a certain tile if any.
        /// </summary>
        void DeleteTileElementMapFolder(ITileLayer tileLayer, ITile tile, EdsMapType mapType);

        /// <summary>
        /// Creates a tile's eds-data folder and returns it's path.
        /// </summary>
        string CreateTileEdsDataFolder(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Checks if a tile-specific eds-data folder exists and if there are eds-files inside.
        /// </summary>
        bool CheckEdsData(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Moves the collected EDS-Results of a tile from its original position to a new position.
        /// </summary>
        void MoveEdsData(ITileLayer tileLayer, string oldEdsDataFolder, uint newColumn, uint newRow);

        /// <summary>
        /// Deletes all eds data.
        /// </summary>
        void DeleteEdsData(ITileLayer tileLayer);

        /// <summary>
        /// Deletes a tile's eds-data.
        /// </summary>
        void DeleteTileEdsData(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Checks the processing state of the tile
        /// </summary>
        void CheckEdsProcessingToken(ITileLayer tileLayer, ITile tile, IEdsAnalysisParameters edsAnalysisParameters, out bool countMapProcessed, out bool quantMapProcessed, out bool phaseMapProcessed);

        /// <summary>
        /// Stores information about the tiles EDS processing
        /// </summary>
        void CreateEdsProcessingToken(ITileLayer tileLayer, ITile tile, IEdsAnalysisParameters edsAnalysisParameters);

        /// <summary>
        /// Removes the map token e.g. for resetting the EDS data
        /// </summary>
        void RemoveEdsMapToken(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// save EDS statistics for the tileLayer
        /// </summary>
        void SaveAllStatistics(ITile tile, ITileLayer tileLayer, IEdsCountStatistics edsStatistics);

        /// <summary>
        /// Persists the layer's size estimates; ReadEdsSizeEstimate reads them back.
        /// </summary>
        void SaveSizeEstimates(ITileLayer tileLayer, IEdsSizeStatistics edsSizeEstimate);

        /// <summary>
        /// save EDS statistics for the tileSet
        /// </summary>
        void SaveTileSetStatistics(ITileLayer tileLayer, IEdsCountStatistics edsStatistics);

        /// <summary>
        /// reads the EDS count statistics of the tileLayer and tile (if provided.
        /// </summary>
        /// <param name="tileLayer"></param>
        /// <param name="tile">if tile is null, only the TileSetStatistics are read.</param>
        /// <returns>the EDS statistics of the tileLayer</returns>
        IEdsCountStatistics ReadAllStatistics(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// reads the EDS count per frame of the tileLayer and tile
        /// </summary>
        /// <param name="tileLayer"></param>
        /// <param name="tile"> no default so it has to be null in order to get TileSetCountsPerFrame</param>
        /// <returns></returns>
        ITileCounts ReadTileStatistics(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Counterpart of SaveSizeEstimates.
        /// </summary>
        IEdsSizeStatistics ReadEdsSizeEstimate(ITileLayer tileLayer);

        /// <summary>
        /// The disk-size of the Eds data folder (in Bytes)
        /// </summary>
        long GetRawEdsDataSizeForTile(ITileLayer tileLayer, ITile tile);

        /// <summary>
        /// Size of the data found under the given path, in bytes.
        /// </summary>
        long GetLayersDataSizeForTile(ITileLayer tileLayer, string path);
    }
}
