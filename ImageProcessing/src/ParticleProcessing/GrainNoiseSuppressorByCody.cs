/*
 * Merges undersized grain regions into neighbouring larger ones. Grains are first split into
 * large, small and noise classes by size. When none is large, up to three of the largest by area
 * are promoted, so a merge target exists unless the input is empty. A dictionary from particle
 * pixel to owning grain is built once and rewritten after every merge, and the merge routine uses
 * it to test four-neighbour contact. Each pass absorbs a too-small grain into a large grain that
 * surrounds it or, failing that, into the one sharing the most border pixels, and passes repeat
 * until nothing changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace ImageProcessing.ParticleProcessing
{
    public class GrainNoiseSuppressorByCody
    {
        /// <summary>
        /// Merges noise grains and small grains into neighbouring grains
        /// </summary>
        /// <param name="minimumFeatureWidthMicrons"></param>
        /// <param name="allGrains"></param>
        public static IList<GrainRegion> MergeSmallGrainsIntoLargeGrainsCodyStyle(double minimumFeatureWidthMicrons, List<GrainRegion> allGrains)
        {

            SplitGrainsBySizeThresholds(allGrains, minimumFeatureWidthMicrons, out var noiseGrains, out var smallGrains, out var largeEnoughGrains);
            // This must run after the split and before the empty check below. It only acts when no
            // grain is large, and given any input grain it leaves at least one target.
            ShuffleLargestGrainsIfParticleOnlyHasSmallGrains(largeEnoughGrains, smallGrains, noiseGrains, 3);

            // The lookup is built from every input grain, so a pixel claimed by more than one
            // grain maps to the one listed last.
            var grainLut = CreateParticlePixelToGrainLookup(allGrains);

            // This early return is taken only when the input list is empty, since the promotion
            // step above otherwise supplies at least one grain.
            if (largeEnoughGrains.Count == 0)
                return largeEnoughGrains; 

            // Noise merges first into small grains, and the small grains (now enlarged) then merge
            // into large ones, followed by the noise left over. Noise that merges nowhere goes no
            // further.
            var remainingNoiseGrains = MergeSmallGrains(noiseGrains, ref smallGrains, ref grainLut);
            // Here the small grains, some already enlarged by absorbed noise, are the ones being
            // merged, and the large grains are their targets.
            var remainingSmallGrains = MergeSmallGrains(smallGrains, ref largeEnoughGrains, ref grainLut);
            MergeSmallGrains(remainingNoiseGrains, ref largeEnoughGrains, ref grainLut);

            // Small grains that could not be merged stay in the output as grains of their own,
            // unlike leftover noise.
            largeEnoughGrains.AddRange(remainingSmallGrains);

            return largeEnoughGrains;
        }

        /// <summary>
        /// Each grain goes to the first class it qualifies for. For example, with a 10 micron
        /// minimum, a 12 by 11 micron grain of area 110 is large. The same box with area 90 fails
        /// the area bound of 100, and since 90 is at least 9 it is small.
        /// </summary>
        private static void SplitGrainsBySizeThresholds(List<GrainRegion> allGrains, double minimumFeatureWidthMicrons, out List<GrainRegion> noiseGrains, out List<GrainRegion> smallGrains, out List<GrainRegion> largeEnoughGrains)
        {
            noiseGrains = new List<GrainRegion>();
            smallGrains = new List<GrainRegion>();
            largeEnoughGrains = new List<GrainRegion>();
            var smallMinimumFeaturePixels = 3;

            foreach (var grain in allGrains)
            {
                if (IsGrainAboveSizeThreshold(grain, minimumFeatureWidthMicrons))
                {
                    largeEnoughGrains.Add(grain);
                    continue;
                }

                if (IsGrainAboveSizeThreshold(grain, smallMinimumFeaturePixels))
                {
                    smallGrains.Add(grain);
                    continue;
                }

                noiseGrains.Add(grain);
            }
        }

      

        /// <summary>
        /// All three bounds must hold, and the area bound is the square of the width. A 2 by 5
        /// micron grain of area 3.5 fails against 2 because 3.5 is below 4, while a full 2 by 2
        /// grain of area 4 passes.
        /// </summary>
        public static bool IsGrainAboveSizeThreshold(GrainRegion grain, double minimumFeatureWidthMicrons)
        {
            var minimumAreaThreshold = minimumFeatureWidthMicrons * minimumFeatureWidthMicrons;
            if (grain.WidthInMicrons >= minimumFeatureWidthMicrons 
                && grain.HeightInMicrons >= minimumFeatureWidthMicrons
                && grain.AreaInMicrons >= minimumAreaThreshold)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// We shuffle the largest set of grains 
        /// into the large enough grains if all of the grains for a particle are below the size threshold.
        /// </summary>
        /// <param name="largeEnoughGrains">should have zero count going in</param>
        /// <param name="smallGrains">small grains</param>
        /// <param name="noiseGrains">extra pixel fragment grains that are just speckle noise</param>
        /// <param name="requestedLargeGrainCount">how many grains to move into the large enough grains</param>
        private static void ShuffleLargestGrainsIfParticleOnlyHasSmallGrains(List<GrainRegion> largeEnoughGrains, List<GrainRegion> smallGrains, List<GrainRegion> noiseGrains, int requestedLargeGrainCount)
        {
            // Any existing large grain means nothing is promoted.
            if (largeEnoughGrains.Count > 0)
                return;

            // The ordering is lazy; AddRange enumerates it fully before the removals below, so the
            // source lists are not changed while being read. OrderByDescending is stable, so among
            // equal areas small grains come before noise grains.
            var orderedByAreaLargeEnoughGrains =
                smallGrains.Concat(noiseGrains).OrderByDescending(g => g.AreaInMicrons);

            var largestGrains = orderedByAreaLargeEnoughGrains.Take(requestedLargeGrainCount);
            largeEnoughGrains.AddRange(largestGrains);

            // Each promoted grain is removed from whichever source list held it, so it is never
            // offered as a merge candidate into itself later.
            largeEnoughGrains.ForEach(g =>
            {
                var tookSmallGrain = smallGrains.Remove(g);
                if (!tookSmallGrain)
                    noiseGrains.Remove(g);
            });
        }

        /// <summary>
        /// so you can look up the grain containing a given particle pixel
        /// </summary>
        /// <param name="allGrains"></param>
        /// <returns></returns>
        private static Dictionary<Point, GrainRegion> CreateParticlePixelToGrainLookup(List<GrainRegion> allGrains)
        {
            var particlePixelLut = new Dictionary<Point, GrainRegion>();
            foreach (var grain in allGrains)
            {
                AddOrUpdateGrainInLut(grain, ref particlePixelLut);
            }

            return particlePixelLut;
        }

        /// <summary>
        /// Walks the grain's bounding box and maps each mask pixel to particle coordinates by
        /// adding the box's left and top. A mask pixel at (2, 1) in a box at left 10, top 4 becomes
        /// (12, 5). Entries are only added or overwritten, never removed.
        /// </summary>
        private static void AddOrUpdateGrainInLut(GrainRegion grainRegion, ref Dictionary<Point, GrainRegion> lut)
        {
            var (xProp, yProp) = (grainRegion.Bounds.Left, grainRegion.Bounds.Top);
            for (var xIndex = 0; xIndex < grainRegion.Bounds.Width; xIndex++)
            {
                for (var yIndex = 0; yIndex < grainRegion.Bounds.Height; yIndex++)
                {
                    if (!IsPixelPartOfGrain(grainRegion, xIndex, yIndex))
                        continue;

                    var particleX = xIndex + xProp;
                    var particleY = yIndex + yProp;
                    var particlePixelPoint = new Point(particleX, particleY);
                    if (lut.ContainsKey(particlePixelPoint))
                        lut[particlePixelPoint] = grainRegion;
                    else
                        lut.Add(particlePixelPoint, grainRegion);
                }
            }
        }

        private static bool IsPixelPartOfGrain(GrainRegion grainRegion, int x, int y)
        {
            // Only a mask value of 255 counts as membership.
            return grainRegion[x, y] == byte.MaxValue;
        }

        /// <summary>
        /// If a large grain has multiple small neighbors that are not contiguous, the merge method
        /// must be called multiple times
        /// </summary>
        /// <param name="tooSmallGrains"></param>
        /// <param name="largeEnoughGrains"></param>
        /// <param name="lut"></param>
        private static List<GrainRegion> MergeSmallGrains(
            List<GrainRegion> tooSmallGrains,
            ref List<GrainRegion> largeEnoughGrains,
            ref Dictionary<Point, GrainRegion> lut)
        {
            // Works on a copy, so the caller's list is left untouched and the leftovers are
            // returned instead.
            var remainingTooSmallGrains = tooSmallGrains.ToList();

            // With no targets nothing can merge, and every grain comes back.
            if (largeEnoughGrains.Count == 0)
                return remainingTooSmallGrains;

            //nonFullyContainedGrains collects all the potential large neighbors of a small grain. If a small grain is
            // successfully merged into a large grain because it was fully contained, that grain is removed from the
            // collection. Afterwards the ones left should be tested, and potentially merged into
            // a large grain based on which grain has the maximum shared border with that grain
            var nonFullyContainedGrains = new Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>>();

            var remainingTooSmallGrainsStart = new List<GrainRegion>(); ;
            // Passes repeat because each merge grows a large grain and rewrites the lookup. A
            // grain that touched no target, or touched a foreign grain, in one pass may therefore
            // qualify in the next. The loop ends when the list empties or a pass removes nothing.
            while (remainingTooSmallGrains.Count > 0)
            {
                remainingTooSmallGrainsStart = remainingTooSmallGrains.ToList();
                // The fully contained pass runs first. For each grain it tested without merging,
                // it hands over one tuple per large grain, holding the count of that grain's
                // distinct pixels that were touched.
                foreach (var grainRegion in TryToMergeFullyContainedGrains(largeEnoughGrains, ref lut, remainingTooSmallGrains, out nonFullyContainedGrains))
                {
                    remainingTooSmallGrains.Remove(grainRegion);
                }

                foreach (var mergedGrainRegion in TryToMergeNonFullyContainedGrains(ref lut, nonFullyContainedGrains))
                {
                    remainingTooSmallGrains.Remove(mergedGrainRegion);
                }

                if(remainingTooSmallGrainsStart.Count == remainingTooSmallGrains.Count)
                {
                    break;
                }
            }

            return remainingTooSmallGrains;
        }

        /// <summary>
        /// Tests every pair, with large grains in the outer loop. A small grain merges when every
        /// four-neighbour of its pixels lies in itself, in this large grain or outside all grains,
        /// and at least one lies in this large grain. Otherwise the pair is recorded for the
        /// overlap pass.
        /// </summary>
        private static List<GrainRegion> TryToMergeFullyContainedGrains(List<GrainRegion> largeEnoughGrains,
            ref Dictionary<Point, GrainRegion> lut, 
            List<GrainRegion> grainsToMerge,
            out Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>> nonFullyContainedGrains)
        {
            var orphanedSmallGrains = new List<GrainRegion>(grainsToMerge.Count);
            nonFullyContainedGrains = new Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>>();
            // A small grain is merged only into a large grain it touches. A grain left out of the
            // merges still collects a tuple for each large grain it was tested against.
            foreach (var largeGrain in largeEnoughGrains)
            foreach (var smallGrain in grainsToMerge)
            {
                var sharedLargeGrainPixelsTouched = new List<Point>();
                var smallGrainFullyContainedInLargeGrain = IsGrainMergable(
                    largeGrain,
                    smallGrain,
                    lut,
                    ref sharedLargeGrainPixelsTouched);

                // The non-empty check stops a grain surrounded only by background, or by its own
                // pixels, from merging into a large grain it never touches.
                if (smallGrainFullyContainedInLargeGrain && sharedLargeGrainPixelsTouched.Count > 0)
                {
                    largeGrain.Merge(smallGrain);
                    UpdateLutWithMerged(largeGrain, ref lut);
                    orphanedSmallGrains.Add(smallGrain);
                }
                else
                {
                    // One large-grain pixel can border several small-grain pixels and is then
                    // listed once per contact, so Distinct counts it once. For example, a large
                    // pixel at (5, 5) between small pixels (4, 5) and (6, 5) counts as 1.
                    var sharedPixelCount = sharedLargeGrainPixelsTouched.Distinct().Count();
                    var tupleisch = new Tuple<GrainRegion, int>(largeGrain, sharedPixelCount);
                    if (nonFullyContainedGrains.ContainsKey(smallGrain))
                        nonFullyContainedGrains[smallGrain].Add(tupleisch);
                    else
                        nonFullyContainedGrains.Add(smallGrain, new List<Tuple<GrainRegion, int>> {tupleisch});

                }
            }

            return orphanedSmallGrains;
        }

        /// <summary>
        /// For each recorded grain, picks the large grain with the highest shared count. The strict
        /// comparison keeps the first listed on a tie, which follows the order of the large grain
        /// list. Grains whose counts are all zero touch no target and are left for a later pass.
        /// </summary>
        private static List<GrainRegion> TryToMergeNonFullyContainedGrains(ref Dictionary<Point, GrainRegion> lut, Dictionary<GrainRegion, List<Tuple<GrainRegion, int>>> sharedSmallGrainsCollection)
        {
            var modifiedGrainsCollection = new List<GrainRegion>();
            foreach (var sharedSmallGrain in sharedSmallGrainsCollection)
            {
                var smallGrain = sharedSmallGrain.Key;
                var potentialLargeGrains = sharedSmallGrain.Value;
                GrainRegion largestOverlapLargeGrain = null;
                var largestOverlapValue = 0;

                foreach (var (grainRegion, sharedPixelsCount) in potentialLargeGrains)
                {
                    if(sharedPixelsCount <= largestOverlapValue)
                        continue;
                    largestOverlapValue = sharedPixelsCount;
                    largestOverlapLargeGrain = grainRegion;
                }

                if (largestOverlapLargeGrain == null)
                    continue;
                if (largestOverlapValue == 0)
                    continue;

                largestOverlapLargeGrain.Merge(smallGrain);
                UpdateLutWithMerged(largestOverlapLargeGrain, ref lut);
                modifiedGrainsCollection.Add(smallGrain);
            }

            return modifiedGrainsCollection;
        }

        /// <summary>
        /// Rewrites the lookup with the grown grain's mask, so later tests see the absorbed pixels
        /// as belonging to it.
        /// </summary>
        private static void UpdateLutWithMerged(GrainRegion changedGrain, ref Dictionary<Point, GrainRegion> particlePixelLut)
        {
            AddOrUpdateGrainInLut(changedGrain, ref particlePixelLut);
        }

        private static bool IsGrainMergable(
            GrainRegion largeGrain, 
            GrainRegion smallGrain, 
            Dictionary<Point, GrainRegion> particlePixelLut,
            ref List<Point> largeGrainPixelsTouched)
        {
            // The loops do not stop at the first failing neighbour, so the touched list holds
            // every contact with the large grain, which the overlap pass needs for its count.
            var canMerge = true;
            for (var xIndex = 0; xIndex < smallGrain.Bounds.Width; xIndex++)
                for (var yIndex = 0; yIndex < smallGrain.Bounds.Height; yIndex++)
                {
                    if (!IsPixelPartOfGrain(smallGrain, xIndex, yIndex))
                        continue;

                    var particleX = xIndex + smallGrain.Bounds.Left;
                    var particleY = yIndex + smallGrain.Bounds.Top;
                    var worldCoordPoint = new Point(particleX, particleY);

                    var leftNeighbor = new Point(worldCoordPoint.X - 1, worldCoordPoint.Y);
                    var neighAbove = new Point(worldCoordPoint.X, worldCoordPoint.Y - 1);
                    var rightNeigh = new Point(worldCoordPoint.X + 1, worldCoordPoint.Y);
                    var neighBelow = new Point(worldCoordPoint.X, worldCoordPoint.Y + 1);

                    if (!IsNeighborPixelValid(leftNeighbor, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
                        canMerge = false;

                    if (!IsNeighborPixelValid(neighAbove, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
                        canMerge = false;

                    if (!IsNeighborPixelValid(rightNeigh, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
                        canMerge = false;

                    if (!IsNeighborPixelValid(neighBelow, particlePixelLut, smallGrain, largeGrain, ref largeGrainPixelsTouched))
                        canMerge = false;
                }

            return canMerge;
        }

        private static bool IsNeighborPixelValid(Point neighborPoint, Dictionary<Point, GrainRegion> particlePixelLut, GrainRegion originalGrain, GrainRegion largeGrain, ref List<Point> largeGrainPixelsTouched)
        {

            // A neighbour missing from the lookup lies outside every grain and does not block a
            // merge. A neighbour in the small grain itself or in the large grain is allowed, and
            // the latter is also recorded as a contact. Any other grain blocks the merge.
            particlePixelLut.TryGetValue(neighborPoint, out var grain);
            if(grain != null)
                if (grain == originalGrain)
                    return true;
                else if (grain == largeGrain)
                {
                    largeGrainPixelsTouched.Add(neighborPoint);
                    return true;
                }
                else
                    return false;

            return true;
        }
    }
}
