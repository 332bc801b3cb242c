/*
 * Bpp16 is 0 and Bpp8 is 1, so the values are not bit counts.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum StemDetectorBitDepth
    {
        Bpp16,
        Bpp8,
        Eight = Bpp8,
        Sixteen = Bpp16
    }
}
