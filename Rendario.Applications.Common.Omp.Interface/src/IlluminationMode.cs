/*
 * Lists illumination modes. Microprobe is 0, which is also the default value, and Unknown is 4.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum IlluminationMode
    {
        Microprobe,
        Nanoprobe,
        PostSample,
        PreSample,
        Unknown
    }
}
