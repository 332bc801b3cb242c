/*
 * StageReady aliases Ready (4), so WaitingForDeviceReady continues at 5.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum StageState
    {
        Aborting,
        Disabled,
        Error,
        MovingStage,
        Ready,
        StageReady = Ready,
        WaitingForDeviceReady
    }
}
