/*
 * Names which stage axis, X, Y or Z, a holder axis is, with NoAxis for none.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum HolderAxisType
    {
        NoAxis,
        XStageAxis,
        YStageAxis,
        ZStageAxis
    }
}
