/*
 * Binning modes; an unset field of this type reads as HorizontalOnly, the 0 member.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum BinningMode
    {
        HorizontalOnly,
        NonSymmetrical,
        Symmetrical,
        VerticalOnly
    }
}
