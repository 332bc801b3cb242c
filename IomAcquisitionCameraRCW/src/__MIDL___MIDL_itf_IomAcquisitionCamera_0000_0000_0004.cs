/*
 * Lists five exposure setting kinds, 0 to 4: exposure time, frame time, both together, HDR
 * settings and FlucamAutoExposure.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0004
    {
        CameraExposureSettingsType_ExposureTime = 0,
        CameraExposureSettingsType_FrameTime = 1,
        CameraExposureSettingsType_ExposureAndFrameTime = 2,
        CameraExposureSettingsType_HDRExposureSettings = 3,
        CameraExposureSettingsType_FlucamAutoExposure = 4
    }
}
