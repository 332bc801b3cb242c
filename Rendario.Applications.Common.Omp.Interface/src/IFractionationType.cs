/*
 * Base contract for a fractionation scheme: a fraction count and an on/off switch.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IFractionationType
    {
        int NumberOfFractions { get; }
        bool Enabled { get; set; }
    }
}
