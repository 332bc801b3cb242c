/*
 * Binds the generic acquisition parameter base to the IOM camera detector and camera detector
 * interface types, passing both instances straight through.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic.Camera
{
    public class CameraAcqParams : CameraAcqParams<IIomCameraDetector, ICameraDetector>
    {
        public CameraAcqParams(IIomCameraDetector iomCameraDetector, ICameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }
    }
}
