namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    /// <summary>
    /// Parameter to control EDS segmentation algorithm.
    /// </summary>
    public enum SegmentationType
    {
        /// <summary>
        /// Object based analysis. Only pixels that are part of a segment are analyzed.
        /// </summary>
        ObjectBased,
        
        /// <summary>
        /// Regular analysis. Each pixel is part of the analysis.
        /// </summary>
        Regular
    }
}
