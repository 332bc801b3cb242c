/*
 * Per-element maximum intensity, normalization factor and normalized state for one tile, queried
 * by atomic number.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface ITileNormalizationData
    {
        double GetElementMaxIntensityValue(int atomicNumber);
        
        double GetElementNormalizationFactor(int atomicNumber);

        bool IsElementNormalized(int atomicNumber);
    }
}
