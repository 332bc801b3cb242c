/*
 * Maps image pixel positions to stage coordinates. A centroid is worked out from a perimeter of
 * integer points, and a single double-precision point can be mapped on its own.
 */
using Welteren.Utils.Common.Geometry;
using System.Drawing;

namespace Welteren.BasicTypes.Classification
{
    public interface IPixelPereimeterStageCoordinateCalculator
    {
        bool IsNullTransform { get; }

        StageCentroidCoordinates GetStageCentroidFromPixelPerimeter(Point[] pixelPerimeter);

        PointDouble GetRectStageCoordinateFromPixelCoordinate(PointDouble pixelCoordinate);
    }
}
