/*
 * Camera acquisition states; an unset value reads as Exposing, member 0.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CameraAcquisitionState
    {
        Exposing,
        Idle,
        StartingAcquisition
    }
}
