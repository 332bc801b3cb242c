/*
 * Binds the capabilities continuous-acquisition base to the IOM4 IContinuousAcquisition interface
 * and adds no behaviour of its own.
 */
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using IContinuousAcquisition = Iom4AcquisitionRCW.IContinuousAcquisition;

    public class CapContinuousAcquisition : CapContinuousAcquisitionBase<IContinuousAcquisition>
    {
        public CapContinuousAcquisition(IContinuousAcquisition iomContinuousAcquisition)
            : base(iomContinuousAcquisition)
        {
        }
    }
}
