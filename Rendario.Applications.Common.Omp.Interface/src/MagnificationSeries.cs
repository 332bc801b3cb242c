/*
 * Magnification series: EFTEM (0, the default) or Single.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum MagnificationSeries
    {
        EFTEM,
        Single
    }
}
