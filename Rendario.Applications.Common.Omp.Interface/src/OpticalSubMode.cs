/*
 * Sub-modes B to E lie between OpticalSubModeNone (0) and OpticalSubModeUndefined (5).
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum OpticalSubMode
    {
        OpticalSubModeNone,
        SubModeB,
        SubModeC,
        SubModeD,
        SubModeE,
        OpticalSubModeUndefined
    }
}
