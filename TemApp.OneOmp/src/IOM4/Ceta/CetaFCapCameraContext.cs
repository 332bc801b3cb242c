/*
 * Ties the Ceta F camera context interface to the fractionating capability-based camera context;
 * the constructor only passes the platform access, the detector and the acquisition mode to the
 * base class.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.CameraCapabilities;
#endregion Using Directives

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class CetaFCapCameraContext : CapFractionatingCameraContext<IIomCetaFCameraDetector>, ICetaFCameraContext
    {
        
        #region  Ctor

        public CetaFCapCameraContext(IPlatformAccess platformAccess, IIomCetaFCameraDetector iomCameraDetector, ICapCameraAcquisitionMode acquisitionMode) 
            : base(platformAccess, iomCameraDetector, acquisitionMode)
        {
        }

        #endregion Ctor
    }
}
