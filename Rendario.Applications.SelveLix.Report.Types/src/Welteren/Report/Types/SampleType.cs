namespace Welteren.Report.Types
{
    /// <summary>
    /// This enumeration reflects the type of sample that is being analyzed.
    /// </summary>
    public enum SampleType
    {
        /// <summary>
        /// The values are explicit, so the numbers stay fixed if members are reordered.
        /// </summary>
        Particles = 0,
        RockSection = 1,
    }
}
