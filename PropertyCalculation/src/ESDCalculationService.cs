/*
 * Computes perimeter length per unit area, giving zero when the area is not positive.
 */
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.Report.Types;

namespace PropertyCalculation
{
    public class ESDCalculationService : IESDCalculationService
    {
        public double Calculate(double greensArea, LengthMicrons perimeterLength)
        {
            // The negated test also catches NaN areas.
            if (!(greensArea > 0))
            {
                return 0;
            }

            return perimeterLength.Value/greensArea;
        }
    }
}
