/*
 * Creates platform EDX detectors from IOM detector objects and keeps one per detector name.
 * Objects that are not IEdxDetector2 are logged and yield null. A name that is already registered
 * returns the existing detector. Otherwise the IOM object's type picks a SuperX G2, SuperX or
 * plain EDX wrapper, and the new detector is registered under the name.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using IomAcquisitionEdxRCW;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.SuperX;
using TemApp.Core.Utilities.Interfaces;
using ISuperXDetector = IomAcquisitionEdxRCW.ISuperXDetector;
using SuperXDetector = TemApp.OneOmp.IOM4.SuperX.SuperXDetector;
#endregion

namespace TemApp.OneOmp.IOM4.Edx
{
    public class EdxDetectorFactory : DetectorFactoryBase<Rendario.Applications.Common.Omp.Interface.IEdxDetector>, IEdxDetectorFactory
    {
        public EdxDetectorFactory(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument) : base(disposeStack, platformAccess, instrument)
        {
        }
        
        protected override Rendario.Applications.Common.Omp.Interface.IEdxDetector CreateDetector(object iomDetector)
        {
            IEdxDetector2 iomDetectorEdx = iomDetector as IEdxDetector2;
            if (iomDetectorEdx == null)
            {
                Log.Developer2.Information("CreateEdxDetector", $"Ignored camera: {iomDetector}");
                return null;
            }
            // The lookup runs before construction, so a second call for an IOM object with the
            // same name returns the first instance and builds nothing new.
            Rendario.Applications.Common.Omp.Interface.IEdxDetector edxDetector = GetDetector(iomDetectorEdx.Name);
            if (edxDetector != null)
            {
                return edxDetector;
            }

            // The cases are tried in order and the first match wins, so an object that implements
            // both ISuperXG2Detector and ISuperXDetector becomes a SuperXG2Detector.
            switch (iomDetector)
            {
                case ISuperXG2Detector iomDetectorSuperXG2:
                    edxDetector = new SuperXG2Detector(DisposeStack, PlatformAccess, Instrument, iomDetectorSuperXG2);
                    break;
                case ISuperXDetector iomDetectorSuperX:
                    edxDetector = new SuperXDetector(DisposeStack, PlatformAccess, Instrument, iomDetectorSuperX);
                    break;
                default:
                    edxDetector = new EdxDetector(DisposeStack, PlatformAccess, Instrument, iomDetectorEdx);
                    break;
            }

            AddDetector(iomDetectorEdx.Name, edxDetector);
            return edxDetector;
        }
    }
}
