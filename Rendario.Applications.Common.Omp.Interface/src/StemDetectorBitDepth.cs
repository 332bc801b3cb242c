namespace Rendario.Applications.Common.Omp.Interface
{
    public enum StemDetectorBitDepth
    {
        Bpp16,
        Bpp8,
        Eight,
        Sixteen
    }
}
