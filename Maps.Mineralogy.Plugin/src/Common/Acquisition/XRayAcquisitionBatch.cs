using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    /// <summary>
    /// One group of X-ray locations acquired with a single shared EDS dwell time.
    /// </summary>
    public sealed class XRayAcquisitionBatch
    {
        /// <summary>
        /// Gets the XRay locations to be counted.
        /// </summary>
        public List<XRayLocation> XRayLocations { get; }

        /// <summary>
        /// Gets the eds dwell time in milliseconds.
        /// </summary>
        public double EdsDwellTimeInMs { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="XRayAcquisitionBatch"/> class.
        /// </summary>
        public XRayAcquisitionBatch(List<XRayLocation> xRayLocations, double edsDwellTimeInMs)
        {
            XRayLocations = xRayLocations;

            EdsDwellTimeInMs = edsDwellTimeInMs;
        }
    }
}
