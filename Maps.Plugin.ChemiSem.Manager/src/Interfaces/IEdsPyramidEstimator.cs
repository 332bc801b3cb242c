/*
 * Exposes a compression rate and asynchronously estimates a tile layer's pyramid size as a long.
 */
using System.Threading.Tasks;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsPyramidEstimator
    {
        double CompressionRate { get; }

        Task<long> CalculatePyramidEstimate(ITileLayer tileLayer);
    }
}
