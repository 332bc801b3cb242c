/*
 * Names the kinds of aperture mechanism; values run from 0 in declared order.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ApertureMechanismType
    {
        Condenser,
        Objective,
        Selection,
        Unknown
    }
}
