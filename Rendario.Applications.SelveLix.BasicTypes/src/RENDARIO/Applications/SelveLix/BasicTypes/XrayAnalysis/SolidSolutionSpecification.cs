/*
 * Describes one solid solution by its name, enabled and trace flags, and end-member variations,
 * all set only by the constructor. The end-member sequence is stored as given, not copied, so a
 * lazily evaluated argument is enumerated again on each read.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    using System.Collections.Generic;

    /// <summary>
    /// Solid solution specification, helps with building solid solution compostions
    /// </summary>
    public class SolidSolutionSpecification
    {
        public SolidSolutionName Name { get; private set; }

        public bool Enabled { get; private set; }

        public bool IsTrace { get; private set; }

        public IEnumerable<MineralVariationIdStandard> EndMembers { get; private set; }

        public SolidSolutionSpecification(SolidSolutionName name, bool enabled, bool isTrace, IEnumerable<MineralVariationIdStandard> endMembers)
        {
            Name = name;
            Enabled = enabled;
            EndMembers = endMembers;
            IsTrace = isTrace;
        }
    }
}
