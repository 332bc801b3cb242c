using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    /// <summary>
    /// Represents the view of a ReportingParticle.
    /// This is class is used to provide totals relative to a secondaryList.
    /// </summary>
    public interface ISecondaryParticles
    {
        ISecondaryList SecondaryList { get; }
        IReportingParticle[] Particles { get; }

        /// <summary>
        /// Aggregation of the totals by ReportingGroupId
        /// </summary>
        IReadOnlyDictionary<SecondaryListEntryId, AreaMicronsSquared> TotalAreaByMineral { get; }

        /// <summary>
        /// Aggregation of the totals by ReportingGroupId
        /// </summary>
        IReadOnlyDictionary<SecondaryListEntryId, WeightGrams> TotalWeightByMineral { get; }
    }

   
}
