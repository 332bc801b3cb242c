namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Enumerates all the possible phase in settings Phenom state and settings.
    /// </summary>
    public enum ApplyPhase
    {
        /// <summary>
        /// The detector setting  phase.
        /// </summary>
        Detector,

        /// <summary>
        /// The SED settings phase.
        /// </summary>
        SED,

        /// <summary>
        /// The vacuum setting phase.
        /// </summary>
        Vacuum,

        /// <summary>
        /// The acquisition parameter setting phase.
        /// </summary>
        AcquisitionParameters,

        /// <summary>
        /// The scan parameter setting phase.
        /// </summary>
        ScanParameters,

        /// <summary>
        /// The working distance phase.
        /// </summary>
        WD
    }
}
