/*
 * Holds a secondary list together with its reporting particles, and adds per-reporting-group
 * totals of area and mineral weight. The totals are computed once, in the constructor, and exposed
 * as read-only dictionaries.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    public class SecondaryListResult : ISecondaryParticles
    {
        public ISecondaryList SecondaryList { get; }

        public IReportingParticle[] Particles { get; }
        public IReadOnlyDictionary<SecondaryListEntryId, AreaMicronsSquared> TotalAreaByMineral { get; private set; }
        public IReadOnlyDictionary<SecondaryListEntryId, WeightGrams> TotalWeightByMineral { get; private set; }

        public SecondaryListResult(ISecondaryList secondaryListInfo, IReportingParticle[] reportingParticles)
        {
            SecondaryList = secondaryListInfo;
            Particles = reportingParticles;

            // Must run after both properties are assigned, because it reads SecondaryList and
            // Particles.
            ComputeTotalsPerMineralGroup();
        }

        private void ComputeTotalsPerMineralGroup()
        {
            Dictionary<SecondaryListEntryId, AreaMicronsSquared> totalAreaByMineral = 
                new Dictionary<SecondaryListEntryId, AreaMicronsSquared>();
            Dictionary<SecondaryListEntryId, WeightGrams> totalWeightByMineral = 
                new Dictionary<SecondaryListEntryId, WeightGrams>();

            foreach (var reportingGroup in this.SecondaryList.ReportingGroups.Values)
            {
                // Every reporting group gets an entry that starts at zero, so a group with no
                // particles, or an empty particle array, still reports zero totals.
                totalAreaByMineral.Add(reportingGroup.Id, AreaMicronsSquared.Zero());
                totalWeightByMineral.Add(reportingGroup.Id, WeightGrams.Zero());

                foreach (IReportingParticle particle in Particles)
                {
                    // Sums each particle's contribution for this group; for example, particle
                    // areas of 3 and 5 for a group give a total of 8.
                    totalAreaByMineral[reportingGroup.Id] += particle.GetAreaForReportingGroup(reportingGroup.Id);
                    totalWeightByMineral[reportingGroup.Id] += particle.GetMineralWeightForReportingGroup(reportingGroup.Id);
                }
            }

            TotalAreaByMineral = totalAreaByMineral;
            TotalWeightByMineral = totalWeightByMineral;
        }


    }
}
