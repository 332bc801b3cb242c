/*
 * Condenser modes; the default value 0 is CondenserOff.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CondenserMode
    {
        CondenserOff,
        CondenserOn,
        Convergent,
        Parallel,
        TwoLens
    }
}
