/*
 * Extends the shared size metrics with one grain-only value, the maximum inscribed circle
 * diameter. The other four values pass straight to the base, and all are fixed at construction.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System.Drawing;
    using Rendario.Applications.SelveLix.Report.Types;

    public class GrainSizeMetrics : SizeMetricsBase
    {

        public LengthMicrons MaximumInscribedCircleDiameter { get; }

        public GrainSizeMetrics(
            LengthMicrons longAxis,
            LengthMicrons equivalentCircleDiameter,
            LengthMicrons equivalentEllipseMinorAxis,
            LengthMicrons maximumInscribedCircleDiameter,
            PointF[] convexHull) :
            base(longAxis,
                equivalentCircleDiameter,
                equivalentEllipseMinorAxis,
                convexHull) =>
            this.MaximumInscribedCircleDiameter = maximumInscribedCircleDiameter;
    }
}
