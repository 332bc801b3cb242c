/*
 * Holds the owning calibration service, set once at construction, so derived offline calibrations
 * can reach sibling calibrations through Parent.
 */
using Rendario.Applications.Common.Omp.Offline;

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    internal class OfflineCalibrationBase : OmpBaseOffline
    {
        protected ICalibrationService Parent { get; private set; }

        protected OfflineCalibrationBase(ICalibrationService parent)
        {
            Parent = parent;
        }        
    }
}
