namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// SED state tracker interface.
    /// Allowing tracking in a third party class.
    /// </summary>
    public interface ISedStateTracker
    {
        /// <summary>
        /// Updates the remaining time to enable the detector.
        /// </summary>
        /// <param name="timeRemainingSeconds"> The time remaining in seconds. </param>
        void UpdateTimeRemainingToEnableSed(double timeRemainingSeconds);
    }
}
