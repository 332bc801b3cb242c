/*
 * Two states, Idle 0 and Active 1, as passed to OnStateChanged.
 */
namespace IomAcquisitionCameraRCW
{
    public enum NonEmbeddedCameraState
    {
        NonEmbeddedCameraState_Idle = 0,
        NonEmbeddedCameraState_Active = 1
    }
}
