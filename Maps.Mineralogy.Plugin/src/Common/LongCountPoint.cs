/*
 * Mutable record of one point waiting for long-count acquisition: its cache index, counts so far,
 * dwell so far, location and photon target.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using System;
using System.Drawing;

namespace Maps.Mineralogy.Plugin.Common
{
    public class LongCountPoint
    {
        public int XrayIndex { get; set; }

        public long TotalCounts { get; set; }

        public long TargetPhotonCount { get; set; }

        public TimeSpan TotalDwellTime { get; set; }

        public XRayLocation Location { get; set; }

        /// <summary>
        /// Derived from Location, so it throws if Location is null.
        /// </summary>
        public Point Position => Location.XRayCoordinate;

        public MineralId MatchingMineralId { get; set; }
    }
}
