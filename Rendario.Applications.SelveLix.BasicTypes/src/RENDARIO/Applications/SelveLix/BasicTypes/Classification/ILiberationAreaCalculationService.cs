namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// Liberation of a particle's compositional ranges by their share of its area.
    /// </summary>
    public interface ILiberationAreaCalculationService : ILiberationCalculationService
    {
    }

    /// <summary>
    /// Liberation of a particle's compositional ranges by their share of its perimeter on background.
    /// </summary>
    public interface ILiberationPerimeterCalculationService : ILiberationCalculationService
    {
    }
}
