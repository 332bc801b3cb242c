/*
 * Combines the camera detector and FluCam detector contracts and adds no members.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IFluCamCameraDetector : ICameraDetector, IFluCamDetector
    {
    }
}
