/*
 * Single-member enum; Unspecified is value 0, its default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum EnergyFilterType
    {
        Unspecified
    }
}
