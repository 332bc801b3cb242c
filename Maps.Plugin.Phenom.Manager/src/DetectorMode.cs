namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Enumerates all the possible choices for Phenom detector.
    /// Translates the PhenomWorld DetectorMode.
    /// </summary>
    public enum DetectorMode
    {
        /// <summary>
        /// All.
        /// </summary>
        All = 0,

        /// <summary>
        /// BSD Full.
        /// </summary>
        Bsd = 0,

        /// <summary>
        /// North South.
        /// </summary>
        NorthSouth = 1,

        /// <summary>
        /// East West.
        /// </summary>
        EastWest = 2,

        /// <summary>
        /// Segment A.
        /// </summary>
        A = 3,

        /// <summary>
        /// Segment B.
        /// </summary>
        B = 4,

        /// <summary>
        /// Segment C.
        /// </summary>
        C = 5,

        /// <summary>
        /// Segment D.
        /// </summary>
        D = 6,

        /// <summary>
        /// Secondary electron detector.
        /// </summary>
        Sed = 7,

        /// <summary>
        /// Mix.
        /// </summary>
        Mix = 8,

        /// <summary>
        /// Scanning transmission electron microscopy detector.
        /// </summary>
        Stem = 9,
    }
}
