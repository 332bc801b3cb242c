/*
 * Holds a serializable set of size measurements for one shape: long axis, equivalent circle
 * diameter and equivalent ellipse minor axis in microns, plus convex hull points. Each value is
 * set once by the constructor.
 */
using System;
using System.Drawing;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    [Serializable]
    public class SizeMetricsBase
    {
        public LengthMicrons LongAxis { get; }
        public LengthMicrons EquivalentCircleDiameter { get; }
        public LengthMicrons EquivalentEllipseMinorAxis { get; }
        public PointF[] ConvexHull { get; }

        public SizeMetricsBase(LengthMicrons longAxis, LengthMicrons equivalentCircleDiameter,
            LengthMicrons equivalentEllipseMinorAxis, PointF[] convexHull)
        {
            LongAxis = longAxis;
            EquivalentCircleDiameter = equivalentCircleDiameter;
            EquivalentEllipseMinorAxis = equivalentEllipseMinorAxis;
            // The hull array is stored by reference, so later changes to the caller's array show
            // through here.
            ConvexHull = convexHull;
        }
    }
}
