/*
 * Ties a set of size metrics to a particle Guid. The metrics are either copied from any
 * SizeMetricsBase or created empty.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System;
    using System.Drawing;
    using Rendario.Applications.SelveLix.Report.Types;

    public class ParticleSizeMetrics : SizeMetricsBase
    {
        /// <summary>
        /// Every length is zero and ConvexHull is null, so code that reads the hull must handle
        /// null.
        /// </summary>
        public static ParticleSizeMetrics CreateEmpty(Guid particleId)
        {
            return new ParticleSizeMetrics(
                particleId,
                StronglyTypedDouble<LengthMicrons>.Zero(),
                StronglyTypedDouble<LengthMicrons>.Zero(),
                StronglyTypedDouble<LengthMicrons>.Zero(),
                null);
        }

        private ParticleSizeMetrics(
            Guid particleId,
            LengthMicrons longAxis,
            LengthMicrons equivalentCircleDiameter,
            LengthMicrons equivalentEllipseMinorAxis,
            PointF[] convexHull) : base(longAxis, equivalentCircleDiameter, equivalentEllipseMinorAxis, convexHull)
        {
            ParticleGuid = particleId;
        }

        public Guid ParticleGuid { get; }

        /// <summary>
        /// Copies the four base values; the hull array reference is shared with the source metrics,
        /// not cloned.
        /// </summary>
        public ParticleSizeMetrics(Guid particleId, SizeMetricsBase sizeMetrics) :
            this(particleId,
                sizeMetrics.LongAxis,
                sizeMetrics.EquivalentCircleDiameter,
                sizeMetrics.EquivalentEllipseMinorAxis,
                sizeMetrics.ConvexHull)
        {
        }
    }
}
