using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Sets up, stores and resets normalization data for tile layers.
    /// </summary>
    public interface ITileSetNormalizationDataService
    {
        /// <summary>
        /// Each flag resets the normalization data of one map type.
        /// </summary>
        void SetupNormalizationData(ITileLayer tileLayer, ITile tile, bool resetCountMap, bool resetQuantMap, bool resetPhaseMap);
        void ResetNormalizationState(ITileLayer tileLayer);
        void StoreTileValues(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType, double maxIntensity, double normalizationFactor);
        /// <summary>
        /// Returns the data that NormalizeAndProcessTile takes.
        /// </summary>
        ITileSetNormalizationData GetTilSetNormalizationData(ITileLayer tileLayer);
        ITileNormalizationData GetTileNormalizationData(ITileLayer tileLayer, ITile tile, EdsMapType map);

        /// <summary>
        /// This method is required to be called when denormalization is performed. In this case the data stored for the tile
        /// does not change (they are stored as image properties) - so at first look, it seems to not have been altered in between.
        /// However, calling this methos, makes sure that the normalized/denormalized state is update accordingly for each
        /// element channel.
        /// </summary>
        void SetNormalized(ITileLayer tileLayer, ITile tile, int atomicNumber, EdsMapType mapType, bool normalized);
    }
}
