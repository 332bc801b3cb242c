/*
 * Bulk-loads grains into an RBush R-tree and, for a given grain, returns every other stored grain
 * whose envelope intersects its region, leaving out that same instance by reference.
 */
using System.Collections.Generic;
using System.Linq;
using RBush;

namespace ImageProcessing.ParticleProcessing
{
    public class KDGrainTree
    {
        private RBush<IKDGrain> tree;

        public KDGrainTree(List<IKDGrain> grains)
        {
            tree = new RBush<IKDGrain>();
            tree.BulkLoad(grains);
        }

        public List<IKDGrain> FindAssociatedGrains(IKDGrain grain)
        {
            Envelope bounds = new Envelope(grain.Region.Left, grain.Region.Top, grain.Region.Right, grain.Region.Bottom);
            return tree.Search(ref bounds).Where(g => g != grain).ToList();
        }
    }
}
