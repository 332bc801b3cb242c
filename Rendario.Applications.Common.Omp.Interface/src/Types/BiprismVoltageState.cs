/*
 * Biprism voltage states with lower-case names; lessOrEqualZero is 0 and the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum BiprismVoltageState
    {
        lessOrEqualZero,
        settable,
        unknown
    }
}
