/*
 * Declares one named int constant whose value is negative.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0001
    {
        E_CAMERA_RECORDING_CACHE_FULL = -2147090432
    }
}
