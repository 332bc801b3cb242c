/*
 * Names four FluCam correction modes: bad pixel, non-uniformity, full, or none.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FlucamCorrectionMode
    {
        BadPixel,
        Full,
        NonUniformity,
        None
    }
}
