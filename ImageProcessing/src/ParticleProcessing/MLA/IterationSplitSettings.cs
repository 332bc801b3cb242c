/*
 * Holds the three split values that IterationSplitSettingsFactory derives for one iteration.
 */
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class IterationSplitSettings : IIterationSplitSettings
    {
        public int EDeaggAmount { get; set; }
        public int TDeaggPercent { get; set; }
        public int FDeaggThresh { get; set; }
    }
}
