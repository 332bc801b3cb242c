using System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    /// <summary>
    /// Defines the parameters of how long count analysis should be performed.
    /// </summary>
    public interface IRuleSet
    {
        /// <summary>
        /// The mineral this rule set applies to.
        /// </summary>
        Guid MineralId { get; }
        /// <summary>
        /// The minimum photons to count for this rule set
        /// </summary>
        int? LongAcquisitionMinimumPhotons { get; }
    }
}
