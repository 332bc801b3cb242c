/*
 * Creates EELS detectors from IOM objects and keeps one per commercial name. An object has to be
 * both IDeviceEels and IDeviceInformation2; otherwise it is logged as ignored and null is
 * returned.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
#endregion

namespace TemApp.OneOmp.IOM4.Eels
{
    public class EelsDetectorFactory : DetectorFactoryBase<IEelsDetector>, IEelsDetectorFactory
    {
        public EelsDetectorFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument) : base(disposeStack, platformAccess, instrument)
        {
        }
        
        protected override IEelsDetector CreateDetector(object iomDetector)
        {
            IDeviceEels iomEelsDetector = iomDetector as IDeviceEels;
            IDeviceInformation2 iomEelsDetectorInformation = iomEelsDetector as IDeviceInformation2;
            if ((iomEelsDetector == null) || (iomEelsDetectorInformation == null))
            {
                Log.Developer2.Information("CreateEelsDetector", $"Ignored detector: {iomDetector}");
                return null;
            }

            // The commercial name is the registry key, so two devices that report the same name
            // share the first EelsDetector created.
            IEelsDetector eelsDetector = GetDetector(iomEelsDetectorInformation.CommercialName);
            if (eelsDetector != null)
            {
                return eelsDetector;
            }

            // Only the IDeviceEels view is passed; the detector obtains the information view from
            // it again through As.
            eelsDetector = new EelsDetector(DisposeStack, iomEelsDetector);
            AddDetector(iomEelsDetectorInformation.CommercialName, eelsDetector);
            return eelsDetector;
        }
    }
}
