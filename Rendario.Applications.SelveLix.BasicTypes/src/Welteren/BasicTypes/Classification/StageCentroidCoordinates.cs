/*
 * Immutable pair of a centroid position in stage coordinates and a distance in pixels from a
 * boundary; the parameterless constructor gives the point (0, 0) with distance 0.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.Utils.Common.Geometry;

namespace Welteren.BasicTypes.Classification
{
    public class StageCentroidCoordinates
    {
        public StageCentroidCoordinates(PointDouble coordinates, double distance)
        {
            this.CentroidStageCoordinates = coordinates;
            this.PixelDistanceFromBoundary = distance;
        }

        public StageCentroidCoordinates()
            : this(new PointDouble(0, 0), 0)
        {
        }

        public PointDouble CentroidStageCoordinates { get; }

        public double PixelDistanceFromBoundary { get; }
    }
}
