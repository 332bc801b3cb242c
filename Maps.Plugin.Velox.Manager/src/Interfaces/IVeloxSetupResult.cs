using System;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    /// <summary>
    /// Every value stays null when setup produced no estimate.
    /// </summary>
    public interface IVeloxSetupResult
    {
        /// <summary>
        /// Estimated acquisition time based on the methods: EDS, dwell time, overlap, average quantification mode.
        /// </summary>
        TimeSpan? TimeEstimation { get; }

        /// <summary>
        /// Image resolution X based on the EDS time estimation parameters. 
        /// </summary>
        int? ResolutionWidth { get; }

        /// <summary>
        /// Image resolution Y based on the EDS time estimation parameters. 
        /// </summary>
        int? ResolutionHeight { get; }

        /// <summary>
        /// HFW based on the EDS time estimation parameters.
        /// </summary>
        double? ImageHorizontalFieldWidthMeters { get; }
    }
}
