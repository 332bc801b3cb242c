/*
 * Partitions a particle's grains into merged grains, each a connected set of grains whose minerals
 * map to the same reporting group. FindMergedGrains goes through the grain dictionary and starts a
 * new merged grain from each grain that no earlier merged grain has claimed.
 * RecursivelyProcessAssociations then does a depth-first walk over grain associations, adding
 * every reachable grain in the same group. The mineral-to-group lookup must cover every grain's
 * mineral, or a KeyNotFoundException is thrown.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.ReportingTypes;
using Welteren.Utils.Common.Collections;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    public class MergedGrainCalculator : IMergedGrainCalculator
    {
        public List<IMergedGrain> FindMergedGrains(Dictionary<CompositionalRangeId, ISecondaryListEntry> mineralIdToReportingGroupLut, Dictionary<GrainId, IClassificationGrain> allGrainsInParticle)
        {
            var mergedGrains = new List<IMergedGrain>();
            var processedGrains = new HashSet<GrainId>();

            foreach (var grain in allGrainsInParticle)
            {
                // Grains absorbed by an earlier merged grain are skipped, so each grain ends up in
                // exactly one merged grain.
                if (processedGrains.Contains(grain.Key))
                {
                    continue;
                }

                var mineralInfo = grain.Value.MineralInfo;
                ISecondaryListEntry reportingGroupInfo = null;
                if (!mineralIdToReportingGroupLut.TryGetValue(mineralInfo.Id, out reportingGroupInfo))
                {
                    throw new KeyNotFoundException("Unable to find secondary list entry for " + mineralInfo.Name);
                }

                // The seed grain's reporting group fixes the group for the whole merged grain; the
                // walk only crosses into neighbours whose mineral maps to this same group.
                var newMergedGrain = new MergedGrain(reportingGroupInfo);
                RecursivelyProcessAssociations(newMergedGrain, grain.Value, allGrainsInParticle, mineralIdToReportingGroupLut);
                newMergedGrain.Grains.Keys.ForEach(grainId => processedGrains.Add(grainId));
                mergedGrains.Add(newMergedGrain);
            }

            return mergedGrains;
        }

        private void RecursivelyProcessAssociations(MergedGrain destinationMergedGrain, IClassificationGrain currentGrain, Dictionary<GrainId, IClassificationGrain> allGrainsInParticle, Dictionary<CompositionalRangeId, ISecondaryListEntry> mineralIdToReportingGroupLut)
        {
            // This membership check is what ends the recursion on cyclic adjacency, for example A
            // next to B, B next to C, and C next to A.
            if (destinationMergedGrain.Grains.ContainsKey(currentGrain.Id))
            {
                return;
            }
            destinationMergedGrain.Grains.Add(currentGrain.Id, currentGrain);
            
            foreach (var grainAssociation in currentGrain.GrainAssociations)
            {
                // Background is not a grain in the particle, so it has no entry to look up and
                // never joins a merged grain.
                if (grainAssociation.NeighbouringId == GrainId.BackgroundId)
                {
                    continue;
                }

                // Indexers are used here, so a neighbour id missing from the particle, or a
                // neighbour mineral missing from the lookup, throws.
                IClassificationGrain neighbourGrain = allGrainsInParticle[grainAssociation.NeighbouringId];
                if (mineralIdToReportingGroupLut[neighbourGrain.MineralInfo.Id].Id != destinationMergedGrain.ReportingGroupInfo.Id)
                {
                    continue;
                }

                LengthMicrons associationLength = grainAssociation.SharedPerimeter;
                // Perimeter is added for every same-group association reached from a newly added
                // grain, including associations whose neighbour is already in the merged grain.
                destinationMergedGrain.AddSharedPerimeterBetweenFusedGrains(associationLength);

                RecursivelyProcessAssociations(destinationMergedGrain, neighbourGrain, allGrainsInParticle, mineralIdToReportingGroupLut);
            }
        }
    }
}
