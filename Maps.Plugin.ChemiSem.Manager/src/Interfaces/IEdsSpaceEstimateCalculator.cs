using System.Threading.Tasks;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Splits the space estimate into processed maps and raw data.
    /// </summary>
    public interface IEdsSpaceEstimateCalculator
    {
        /// <summary>
        /// Calculates the space estimate for EDS analysis outputs that need to be stored as processed maps
        /// </summary>
        Task<long> CalculateEdsMapsSpaceEstimate(ITileLayer tileLayer, IEdsParameters edsParameters);

        /// <summary>
        /// Calculates the space estimate for raw-eds data 
        /// </summary>
        long CalculateRawEdsSpaceEstimate(ITileLayer tileLayer, IEdsParameters edsParameters);
    }
}
