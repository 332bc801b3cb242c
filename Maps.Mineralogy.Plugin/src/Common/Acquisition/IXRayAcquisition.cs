/*
 * Declares a runnable X-ray acquisition, with an optional progress tracker that may be null.
 */
namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IXRayAcquisition
    {
        void Run(IXRayAcquisitionProgressTracker xRayAcquisitionProgressTracker = null);
    }
}
