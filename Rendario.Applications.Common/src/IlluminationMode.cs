/*
 * Lists five illumination modes; Microprobe, value zero, is the default.
 */
namespace Rendario.SharedObjects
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
