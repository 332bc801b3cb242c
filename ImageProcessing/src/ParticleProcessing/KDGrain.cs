/*
 * Wraps a dominant point so it can be stored in an RBush R-tree, building the envelope once from
 * the point's region bounds and handing it out by reference.
 */
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using RBush;

namespace ImageProcessing.ParticleProcessing
{
    public class KDGrain : IKDGrain, ISpatialData
    {
        private Envelope envelope;

        public IDominantPoint DominantPoint { get; }

        public Rectangle Region { get; }

        public KDGrain(IDominantPoint dominantPoint)
        {
            this.DominantPoint = dominantPoint;
            envelope = new Envelope(DominantPoint.RegionBounds.Left, DominantPoint.RegionBounds.Top, DominantPoint.RegionBounds.Right, DominantPoint.RegionBounds.Bottom);
            Region = DominantPoint.RegionBounds;
        }

        public ref readonly Envelope Envelope => ref envelope;
    }
}
