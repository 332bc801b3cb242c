namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Phenom parameters keys.
    /// </summary>
    internal static class PhenomParameterKeys
    {
        /// <summary>
        /// Resolution key.
        /// </summary>
        public const string Resolution = "Resolution";
        
        /// <summary>
        /// Hfw key.
        /// </summary>
        public const string Hfw = "Hfw";

        /// <summary>
        /// Frame count key.
        /// </summary>
        public const string FrameCount = "FrameCount";

        /// <summary>
        /// High voltage key.
        /// </summary>
        public const string HV = "HighVoltage";

        /// <summary>
        /// Spot size key.
        /// </summary>
        public const string SpotSize = "SpotSize";

        /// <summary>
        /// Contrast key.
        /// </summary>
        public const string Contrast = "Contrast";

        /// <summary>
        /// Brightness key.
        /// </summary>
        public const string Brightness = "Brightness";

        /// <summary>
        /// Working Distance key.
        /// </summary>
        public const string WD = "WD";

        /// <summary>
        /// Grid key.
        /// </summary>
        public const string Grid = "FiducialGrid";
    }
}
