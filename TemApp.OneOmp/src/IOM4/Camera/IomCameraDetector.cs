/*
 * Fixes the generic IOM camera detector to the IOM ICameraDetector2 interface. It passes false as
 * the last argument of the base constructor.
 */
using Rendario.Applications.Common.Omp.Interface;
using IomAcquisitionCameraRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Camera
{
    public class IomCameraDetector: IomCameraDetector<ICameraDetector2>
    {
        public IomCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, ICameraDetector2 iomCameraDetector) : base(disposeStack, platformAccess, instrument, iomCameraDetector, false)
        {
        }
    }
}
