/*
 * Correction modes 0 to 2: none, dark only, and dark plus gain.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0007
    {
        CameraCorrectionMode_None = 0,
        CameraCorrectionMode_Dark = 1,
        CameraCorrectionMode_DarkAndGain = 2
    }
}
