/*
 * Turns a particle into a reporting particle by merging its grains through the
 * mineral-to-reporting-group lookup, using a fresh MergedGrainCalculator per call, and wrapping
 * the particle together with the merged grains.
 */
using System.Collections.Generic;
using FModels = Rendario.Applications.SelveLix.BasicTypes.Models;
using FReportTypes = Rendario.Applications.SelveLix.Report.Types;

using Rqm = Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    public class ReportingParticleFactory : IReportingParticleFactory
    {
        public Rqm.IReportingParticle Create(Rqm.IParticleInfo particle, Dictionary<Rqm.CompositionalRangeId, Rqm.ISecondaryListEntry> mineralIdToReportingGroupLut)
        {
            var consolidater = new MergedGrainCalculator();
            var mergedGrains = consolidater.FindMergedGrains(mineralIdToReportingGroupLut, particle.Grains);
            return new Rqm.ReportingParticle(particle, mergedGrains);
        }
    }
}
