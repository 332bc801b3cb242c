/*
 * Enumerates three detector type values for the Falcon EC camera family.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FalconEcCameraDetectorType
    {
        DragonFly,
        Falcon,
        FalconECCamera
    }
}
