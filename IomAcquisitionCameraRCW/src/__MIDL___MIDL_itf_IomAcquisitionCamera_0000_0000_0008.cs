/*
 * Reference image kinds: dark is 0 and gain is 1.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0008
    {
        CameraReferenceImageMode_Dark = 0,
        CameraReferenceImageMode_Gain = 1
    }
}
