/*
 * Shutter choices 0 to 3; the combined value 3 equals PreSpecimen | PostSpecimen.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0006
    {
        CameraShutter_None = 0,
        CameraShutter_PreSpecimen = 1,
        CameraShutter_PostSpecimen = 2,
        CameraShutter_PreAndPostSpecimen = 3
    }
}
