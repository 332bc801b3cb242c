/*
 * Holds the SEM values for an acquisition: tile indices, the BSE image file, the BSE dwell, the
 * system type and the beam voltage. The constructor sets them all, and the private setters are not
 * used anywhere else in this class.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class SemSpecificSettings : ISemSpecificSettings
    {
        public SemSpecificSettings(int tileX, int tileY, string bseImageFile, double bseDwellTimeInMicroSeconds, string systemType, double highVoltageInKv)
        {
            TileX = tileX;
            TileY = tileY;
            BseImageFile = bseImageFile;
            BseDwellTimeInMicroSeconds = bseDwellTimeInMicroSeconds;
            SystemType = systemType;
            HighVoltageInKv = highVoltageInKv;
        }

        public int TileX { get; private set; }
        public int TileY { get; private set; }

        public string BseImageFile { get; private set; }

        /// <summary>
        /// The unit is microseconds, unlike the millisecond EDS dwell times used by the X-ray
        /// batches.
        /// </summary>
        public double BseDwellTimeInMicroSeconds { get; private set; }

        public string SystemType { get; private set; }

        public double HighVoltageInKv { get; private set; }
    }
}
