/*
 * Assembles a property calculator from a mineral database, liberation area and perimeter services,
 * an ESD service, a perimeter stage-coordinate calculator and the pixel size in microns. Each of
 * these is passed in, not created here.
 */
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Welteren.BasicTypes.Classification;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IPropertyCalculatorFactory
    {
        IPropertyCalculator Create(IMineralDatabase mineralDatabase, 
            ILiberationAreaCalculationService liberationAreaCalculationService,
            ILiberationPerimeterCalculationService liberationPerimeterCalculationService,
            IESDCalculationService esdCalculationService,
            IPixelPereimeterStageCoordinateCalculator centroidFromPerimeterService,
            double pixelSizeMicrons);
    }
}
