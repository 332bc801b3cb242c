/*
 * Supplies a progress tracker whose total is the number of X-ray locations across all scan maps;
 * the message, timer and status callback go unchanged to the base tracker.
 */
using Maps.Common.SystemWrappers.Timer;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class ScanMapXRayAcquisitionProgressTracker : BaseXrayAcquisitionProgressTracker
    {
        private readonly List<IScanMap> scanMaps;

        public ScanMapXRayAcquisitionProgressTracker(string message, List<IScanMap> scanMaps, ITimer timer, Action<string> progressStatusChanged) : base(message, timer, progressStatusChanged)
        {
            this.scanMaps = scanMaps;
        }

        /// <summary>
        /// The list is kept by reference and summed on every call, so maps of 100 and 250 locations
        /// give 350, and an empty list gives 0.
        /// </summary>
        protected override int GetTotalXRayLocationCount()
        {
            return scanMaps.Sum(sm => sm.TotalXRayLocationCount);
        }
    }
}
