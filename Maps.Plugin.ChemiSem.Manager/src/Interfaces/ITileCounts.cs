namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface ITileCounts
    {
        /// <summary>
        /// CountsPerFrame contains the Counted Pixels of the last successful Acquisition multiplied by the framesCount.
        /// </summary>
        long CountsPerFrame { get; set; }

        /// <summary>
        /// If framesCount > 1, AcquiredCounts is a function of CountsPerFrame and can be interpreted as interim values.
        /// AcquiredCounts and CountsPerFrame have the same value (rule of thumb), if the current tile is:
        ///   - Fully processed
        ///   - FramesCount == 1
        /// </summary>
        long AcquiredCounts { get; set; }
    }
}
