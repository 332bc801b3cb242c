/*
 * Adds a setter for the fraction count to a fractionation type.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IEquidistantFractionation : IFractionationType
    {
        int NumberOfFractions { get; }
        void SetNumberOfFractions(int numberOfFractions);
    }
}
