/*
 * Builds a SecondaryListResult from raw particle info. A lookup from each mineral id to its
 * reporting group is built first, and building fails if any mineral is listed in two groups.
 * Reporting particles are then created in parallel, in pages of 16 consecutive indices. Each page
 * writes only its own slots in the output array, so the results keep the input order. The lookup
 * is passed to every parallel Create call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.ReportingTypes;
using Welteren.Utils.Common.Collections;
using Environment = System.Environment;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    public class SecondaryListResultFactory : ISecondaryListResultFactory
    {
        public SecondaryListResult CreateSecondaryListResult(ISecondaryList secondaryListInfo,
            IReadOnlyList<IParticleInfo> particles,
            IReportingParticleFactory reportingParticleFactory)
        {
            var mineralToReportingGroupLut = BuildMineralIdToReportingGroupLut(secondaryListInfo);

            var reportingParticles = new IReportingParticle[particles.Count];

            const int particlesPerPage = 16;

            // The page count is rounded up. For example, 40 particles give Ceiling(2.5) = 3 pages,
            // covering indices 0–15, 16–31 and 32–39. With 0 particles the loop does not run, and
            // the result holds an empty array.
            Parallel.For(0, (int)Math.Ceiling(particles.Count / (double)particlesPerPage),
                new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount },
                i =>
                {
                    int pageStart = i * particlesPerPage;
                    // The last page is capped at particles.Count, because it may be shorter than
                    // 16.
                    int pageEnd = Math.Min(pageStart + particlesPerPage, particles.Count);

                    for (int k = pageStart; k < pageEnd; ++k)
                    {
                        var particleInfo = particles[k];

                        var reportingParticle = reportingParticleFactory.Create(particleInfo, mineralToReportingGroupLut);
                        reportingParticles[k] = reportingParticle;
                    }
                });

            return new SecondaryListResult(secondaryListInfo, reportingParticles);
        }

        private Dictionary<CompositionalRangeId, ISecondaryListEntry> BuildMineralIdToReportingGroupLut(
            ISecondaryList secondaryListInfo)
        {
            var mineralToReportingGroupLut = new Dictionary<CompositionalRangeId, ISecondaryListEntry>();

            foreach (var reportingGroup in secondaryListInfo.ReportingGroups.Values)
            {
                foreach (var mineral in reportingGroup.CompositionalRangesInEntry.Values)
                {
                    ISecondaryListEntry existingGroup;
                    // A mineral may belong to only one reporting group; a second mapping throws
                    // instead of overwriting the first one.
                    if (mineralToReportingGroupLut.TryGetValue(mineral.Id, out existingGroup))
                    {
                        throw new Exception(string.Format(
                            "Trying to add mineral {0} mapping to {1} but it already maps to {2}", mineral, reportingGroup,
                            existingGroup));
                    }

                    mineralToReportingGroupLut.Add(mineral.Id, reportingGroup);
                }
            }

            return mineralToReportingGroupLut;
        }
    }
}
