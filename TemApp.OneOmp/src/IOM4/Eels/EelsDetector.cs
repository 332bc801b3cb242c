/*
 * Adapts an IOM EELS device to the platform detector interface. Name and commercial name are both
 * taken from the commercial name of the device's IDeviceInformation2 view, read through
 * CacheProperty.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using System;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
#endregion

namespace TemApp.OneOmp.IOM4.Eels
{
    public class EelsDetector : EelsDetectorBase<IDeviceEels>
    {
        /// <summary>
        /// Resolved again on each use; when As returns null, the access throws
        /// NotSupportedException with a message that names the missing capability.
        /// </summary>
        private IDeviceInformation2 IOMDeviceInformation =>
            IOMDeviceEels.As<IDeviceInformation2>() ?? throw new NotSupportedException(CreateNotSupportedMessage("IOMIDeviceInformation"));

        private static string CreateNotSupportedMessage(string capability)
        {
            return $"Eels device doesn't support {capability}.";
        }

        public EelsDetector(IDisposeStack disposeStack, IDeviceEels iomDeviceEels) : base(disposeStack, iomDeviceEels)
        {
        }
        
        #region IDetector
        protected override Detector Id => Detector.EELS;

        protected override DetectorType Type => DetectorType.EELS;

        protected override string Name => CacheProperty(() => IOMDeviceInformation.CommercialName);

        protected override string CommercialName => CacheProperty(() => IOMDeviceInformation.CommercialName); // There is no other Commercial Name
        #endregion
        
        protected override object IOMSource => IOMDeviceEels;
    }
}
