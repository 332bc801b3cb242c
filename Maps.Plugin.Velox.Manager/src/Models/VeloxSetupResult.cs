/*
 * Immutable result of a Velox setup step: optional field width in meters, image resolution and
 * time estimate. Null means the value was not supplied.
 */
using Maps.Plugin.Velox.Manager.Interfaces;
using System;

namespace Maps.Plugin.Velox.Manager.Models
{
    public class VeloxSetupResult : IVeloxSetupResult
    {
        public double? ImageHorizontalFieldWidthMeters { get; }
        public int? ResolutionWidth { get; }
        public int? ResolutionHeight { get; }
        public TimeSpan? TimeEstimation { get; }

        /// <summary>
        /// Every argument defaults to null, so callers pass only the values they have.
        /// </summary>
        public VeloxSetupResult(double? hfw = null, int? resW = null, int? resH = null, TimeSpan? timeEst = null)
        {
            ImageHorizontalFieldWidthMeters = hfw;
            ResolutionWidth = resW;
            ResolutionHeight = resH;
            TimeEstimation = timeEst;
        }
    }
}
