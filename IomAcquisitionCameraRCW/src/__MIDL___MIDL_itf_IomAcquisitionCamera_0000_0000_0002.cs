/*
 * Lists five task states numbered 0 to 4: idle, acquiring, preview, transferring and acquisition
 * stopping. Casting an int to this enum does not check that range.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0002
    {
        CameraAcquisitionAndPreviewTaskState_Idle = 0,
        CameraAcquisitionAndPreviewTaskState_Acquiring = 1,
        CameraAcquisitionAndPreviewTaskState_Preview = 2,
        CameraAcquisitionAndPreviewTaskState_Transferring = 3,
        CameraAcquisitionAndPreviewTaskState_AcquisitionStopping = 4
    }
}
