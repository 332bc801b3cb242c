/*
 * Builds the progress tracker for a scan-map acquisition or for a long-count acquisition. Each
 * tracker gets its own new timer, created with the same notification interval.
 */
using Maps.Common.SystemWrappers.Timer;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class XRayAcquisitionProgressTrackerFactory : IXRayAcquisitionProgressTrackerFactory
    {
        /// <summary>
        /// The one interval passed to every timer this factory creates.
        /// </summary>
        private readonly int progressTrackingNotificationInterval = 2000;

        public IXRayAcquisitionProgressTracker Create(string message, List<IScanMap> scanMaps, Action<string> progressStatusChanged)
        {
            return new ScanMapXRayAcquisitionProgressTracker(message, scanMaps, new TimerWrapper(progressTrackingNotificationInterval), progressStatusChanged);
        }

        /// <summary>
        /// Overload for the long-count phase, which takes its total from the processor instead of
        /// the scan maps.
        /// </summary>
        public IXRayAcquisitionProgressTracker Create(string message, ILongCountEdsProcessor longCountEdsProcessor, Action<string> progressStatusChanged)
        {
            return new LongCountXRayAcquisitionProgressTracker(longCountEdsProcessor, message, new TimerWrapper(progressTrackingNotificationInterval), progressStatusChanged);
        }

        public XRayAcquisitionProgressTrackerFactory()
        {
        }
    }
}
