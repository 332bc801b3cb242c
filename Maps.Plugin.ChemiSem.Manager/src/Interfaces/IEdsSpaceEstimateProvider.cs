using System;
using System.Threading.Tasks;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Raises the events below when an estimate changes.
    /// </summary>
    public interface IEdsSpaceEstimateProvider
    {
        /// <summary>
        /// Estimates the space needed for storing the processed EDS maps (the ...\Results folder)
        /// </summary>
        Task<IEdsMapsSizes> EstimateSpaceNeededForEdsMaps(ITileLayer tileLayer, IEdsParameters edsParameters, bool reprocessingRequired);

        /// <summary>
        /// Estimates the space needed for storing the EDS data (the ...\EDS\<tileLayerGuid> folder)
        /// </summary>
        long EstimateSpaceForRawEdsData(ITileLayer tileLayer, IEdsParameters edsParameters);

        /// <summary>
        /// Raised separately for the maps estimate and the raw data estimate.
        /// </summary>
        event EventHandler<SizeEstimationEventArgs> OnMapsEstimatesChanged;
        event EventHandler<SizeEstimationEventArgs> OnRawDataEstimateChanged;
    }
}
