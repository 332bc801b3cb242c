/*
 * Names seven kinds of FEG source, plus Unknown.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FegType
    {
        Cold,
        Osc,
        PhilipsXFeg,
        SFeg,
        Unknown,
        ZFeg,
        Zro
    }
}
