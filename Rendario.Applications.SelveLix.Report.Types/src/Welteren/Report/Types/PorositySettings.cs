using System;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Types
{
    /// <summary>
    /// A grouping of user-submitted porosity settings, used for calculating porosity
    /// </summary>
    public sealed class PorositySettings
    {
        /// <summary>
        /// Creates a PorositySettings instance.  If porosity settings are not desirable, use <see cref="PorositySettings.Disabled"/>
        /// </summary>
        /// <param name="threshold"></param>
        /// <param name="sampleType"></param>
        public PorositySettings(int threshold, SampleType sampleType)
        {
            // Zero is allowed as a threshold. Disabled settings are marked with the Enabled flag,
            // not a sentinel threshold.
            if (threshold < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(threshold), "The porosity threshold must be 0 or greater");
            }

            // Every instance built through this constructor is enabled. Only the Disabled instance
            // clears the flag, through the private setter.
            Enabled = true;
            Threshold = threshold;
            SampleType = sampleType;
        }

        /// <summary>
        /// A boolean indicating whether or not porosity settings are enabled.   This is necessary to differentiate between porosity settings with a threshold of 0 and essentially 0 (infinite) and porosity being enabled
        /// </summary>
        public bool Enabled { get; private set; }
        
        /// <summary>
        /// The binary threshold above which voxels are considered porous
        /// </summary>
        public int Threshold { get; }
        /// <summary>
        /// The sample type being analyzed
        /// </summary>
        public SampleType SampleType { get; }

        /// <summary>
        /// A single shared instance. Its threshold and sample type are placeholders, so check
        /// Enabled before using them.
        /// </summary>
        public static PorositySettings Disabled { get; } =
            new PorositySettings(Int32.MaxValue, SampleType.Particles) {Enabled = false};
    }
}
