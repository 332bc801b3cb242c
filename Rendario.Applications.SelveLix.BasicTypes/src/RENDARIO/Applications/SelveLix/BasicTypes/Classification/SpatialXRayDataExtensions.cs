/*
 * Reports whether X-ray data exists for a point: it calls GetSpectrumRepresentingPoint, discards
 * the three out values and tests the result for non-null.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System.Drawing;

    public static class SpatialXRayDataExtensions
    {
        public static bool IsDataAvailableRepresenting(this ISpatialXRayData spatialXRayData, Point point)
        {
            return
                spatialXRayData.GetSpectrumRepresentingPoint(
                    point,
                    out var _,
                    out var _,
                    out var _) !=
                null;
        }
    }
}
