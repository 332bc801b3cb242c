/*
 * Declares a factory for progress trackers that report status text through a callback, built
 * either from scan maps or from a long-count processor.
 */
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IXRayAcquisitionProgressTrackerFactory
    {
        IXRayAcquisitionProgressTracker Create(string message, List<IScanMap> scanMaps, Action<string> progressStatusChanged);

        /// <summary>
        /// This overload draws its work from an ILongCountEdsProcessor instead of a list of scan
        /// maps.
        /// </summary>
        IXRayAcquisitionProgressTracker Create(
            string message,
            ILongCountEdsProcessor longCountEdsProcessor,
            Action<string> progressStatusChanged);
    }
}
