/*
 * Normalization data across a tile set. Per tile, element and map type it gives the maximum
 * intensity, factor and normalized state. It also gives the set-wide maximum factor and intensity,
 * and a tile-only overload checks a tile's overall normalized state.
 */
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface ITileSetNormalizationData
    {
        double GetTileMaxIntensityValue(ITile tile, int atomicNumber, EdsMapType mapType);

        double GetTileNormalizationFactor(ITile tile, int atomicNumber, EdsMapType mapType);

        double GetMaximalTileSetNormalizationFactor(int atomicNumber, EdsMapType mapType);

        double GetTileSetMaxIntensityValue(int atomicNumber, EdsMapType mapType);

        bool IsNormalized(ITile tile, int atomicNumber, EdsMapType mapType);

        bool IsNormalized(ITile tile);
    }
}
