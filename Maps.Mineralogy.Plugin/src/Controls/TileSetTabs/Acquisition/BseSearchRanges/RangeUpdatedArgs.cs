using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

using System;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BseSearchRanges
{
    /// <summary>
    /// Event args for doing validation and updates when the user moves the gray min or gray max slider
    /// </summary>
    public class RangeUpdatedArgs : EventArgs
    {
        /// <summary>
        /// The BSESearch Range that we are changing the thresholds for
        /// </summary>
        public IBSESearchRange BSESearchRange { get; }

        /// <summary>
        /// The raw value that the mineralogy BSE SearchRange was changed to (since this is 0 to 1, but the slider is 0 to 100)
        /// </summary>
        public double RawValue { get; }

        /// <summary>
        /// Was it the GrayMin or GrayMax that was changed?
        /// </summary>
        public bool GrayMinUpdated { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bseSearchRange">Which BSE Search Range are we changing the thresholds for?</param>
        /// <param name="rawValue">What did the user move the slider to?  NOTE that the raw values are from 0 to 1 where the slider goes from 0 to 100</param>
        /// <param name="grayMinUpdated">What end of this range did the use move?</param>
        public RangeUpdatedArgs(IBSESearchRange bseSearchRange, double rawValue, bool grayMinUpdated)
        {
            // RawValue is on the 0 to 1 scale; a slider at 35 arrives as 0.35.
            BSESearchRange = bseSearchRange;
            RawValue = rawValue;
            GrayMinUpdated = grayMinUpdated;
        }
    }
}
