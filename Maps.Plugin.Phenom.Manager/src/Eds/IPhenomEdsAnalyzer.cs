using System;
using Maps.Plugin.Phenom.Manager.Types;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    /// <summary>
    /// Common interface of the Phenom EDS analyzer.
    /// </summary>
    public interface IPhenomEdsAnalyzer : IDisposable
    {
        /// <summary>
        /// Stops any running EDS acquisition.
        /// </summary>
        void Stop();

        /// <summary>
        /// Acquire an EDS map.
        /// </summary>
        /// <param name="tileLayer"> The tile layer to base the acquisition on. </param>
        /// <param name="edsResolutionOption"> The resolution to use. </param>
        /// <param name="dwellTimeInMilliseconds"> The acquisition dwell time in milliseconds. </param>
        /// <returns> The acquired map. </returns>
        IEdsMap AcquireEdsMap(ITileLayer tileLayer, EdsResolutionOption edsResolutionOption, double dwellTimeInMilliseconds);
    }
}
