/*
 * Adds electron-counting control to the capabilities fractionating camera context, through an
 * explicit ICountingCameraContext implementation that checks SupportsElectronCounting before it
 * touches the ElectronCounting object.
 */
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    public class CapCountingFractionatingCameraContext<TIomCameraDetector> : CapFractionatingCameraContext<TIomCameraDetector>, ICountingCameraContext
        where TIomCameraDetector : class, IIomCameraDetector
    {
        public CapCountingFractionatingCameraContext(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, ICapCameraAcquisitionMode acquisitionMode)
            : base(platformAccess, iomCameraDetector, acquisitionMode)
        {
        }

        bool ICountingCameraContext.ElectronCounting
        {
            get
            {
                // A mode without counting support reads as false without the ElectronCounting
                // object being accessed.
                return this.CameraAcquisitionMode.SupportsElectronCounting && this.CameraAcquisitionMode.ElectronCounting.Enabled;
            }
            set
            {
                // A set on a mode without counting support is ignored, so a later read still
                // returns false.
                if (this.CameraAcquisitionMode.SupportsElectronCounting)
                {
                    this.CameraAcquisitionMode.ElectronCounting.Enabled = value;
                }
            }
        }
    }
}
