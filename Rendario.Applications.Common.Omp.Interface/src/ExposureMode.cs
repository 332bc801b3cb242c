/*
 * Names three exposure modes: normal, pre-exposure, and pre-exposure with pause.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ExposureMode
    {
        NormalExposure,
        PreExposure,
        PreExposureAndPause
    }
}
