using Maps.Plugins.Interfaces;
using System;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Creates parameter sets and keeps one per tile layer.
    /// </summary>
    public interface IEdsParametersProvider
    {
        /// <summary>
        /// Creates the parameter structure for the tile layer. Pass the current EDS settings to the EDS.
        /// </summary>
        IEdsParameters CreateEdsParameters();

        /// <summary>
        /// Creates the parameter structure for the EDS analysis
        /// </summary>
        IEdsAnalysisParameters CreateEdsAnalysisParameters();

        /// <summary>
        /// Gets the parameter structure for a certain tile layer. Pass the current EDS settings to the EDS.
        /// </summary>
        IEdsParameters GetEdsParameters(Guid tileLayerGuid);

        /// <summary>
        /// Returns existing parameters only; GetOrCreateEdsParameters creates them when they are
        /// missing.
        /// </summary>
        IEdsParameters GetEdsParameters(ITileLayer tileLayer);

        IEdsParameters GetOrCreateEdsParameters(ITileLayer tileLayer);

        /// <summary>
        /// Replaces the parameters stored for the layer.
        /// </summary>
        void SetEdsParameters(ITileLayer tileLayer, IEdsParameters edsParameters);
    }
}
