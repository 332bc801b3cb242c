/*
 * Camera acquisition modes. The upper-case names alias SingleAcquisition (0) and
 * ContinuousAcquisition (1), so Enum.Parse gives the same value for either spelling.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum CameraAcquisitionMode
    {
        SingleAcquisition,
        ContinuousAcquisition,
        ChannelsRecording,
        ElectronCountingMode,
        RawCcdMode,
        SingleRecording,
        CONTINUOUS_ACQUISITION = ContinuousAcquisition,
        SINGLE_ACQUISITION = SingleAcquisition
    }
}
