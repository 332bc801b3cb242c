/*
 * Two acquisition modes: single is 0 and continuous is 1.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0003
    {
        CameraAcquisitionMode_Single = 0,
        CameraAcquisitionMode_Continuous = 1
    }
}
