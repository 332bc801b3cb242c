/*
 * Supplies the long-count phase's progress tracker with its total, taking the number of long-count
 * X-ray scans from the EDS processor; the message, timer and status callback go unchanged to the
 * base tracker.
 */
using Maps.Common.SystemWrappers.Timer;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class LongCountXRayAcquisitionProgressTracker : BaseXrayAcquisitionProgressTracker
    {
        private readonly ILongCountEdsProcessor longCountEdsProcessor;

        public LongCountXRayAcquisitionProgressTracker(ILongCountEdsProcessor longCountEdsProcessor, string message, ITimer timer, Action<string> progressStatusChanged) : base(message, timer, progressStatusChanged)
        {
            this.longCountEdsProcessor = longCountEdsProcessor;
        }

        /// <summary>
        /// The total is read from the processor on every call rather than captured in the
        /// constructor, so each call reports the processor's current figure.
        /// </summary>
        protected override int GetTotalXRayLocationCount()
        {
            return this.longCountEdsProcessor.TotalNumberOfLongCountXRayScans;
        }
    }
}
