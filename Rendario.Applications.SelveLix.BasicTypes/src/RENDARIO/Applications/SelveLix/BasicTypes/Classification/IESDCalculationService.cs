/*
 * Computes a single double from a greens area and a perimeter length in microns.
 */
using Rendario.Applications.SelveLix.Report.Types;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IESDCalculationService
    {
        double Calculate(double greensArea, LengthMicrons perimeterLength);
    }
}
